namespace ShooterEngine.GameCore.Lobby.Shop.Bank.Interfaces
{
	public interface IShopBankController
	{
	}
}
