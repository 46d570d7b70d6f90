namespace ShooterEngine.GameCore.Lobby.Shop.Skins.Interfaces
{
	public interface IShopSkinsController
	{
	}
}
