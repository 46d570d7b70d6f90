namespace ShooterEngine.GameCore.Lobby.IconsDataProvider.Interfaces
{
    public interface IIconsDataProvider
    {
    }
}
