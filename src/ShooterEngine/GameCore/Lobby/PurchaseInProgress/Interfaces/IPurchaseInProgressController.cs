namespace ShooterEngine.GameCore.Lobby.PurchaseInProgress.Interfaces
{
	public interface IPurchaseInProgressController
	{
	}
}
