namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces
{
	public interface IUiLayoutDataProvider
	{
	}
}
