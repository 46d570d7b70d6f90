namespace ShooterEngine.General.PlayerSettings.Interfaces
{
    public interface IPlayerSettingsDataProvider
    {
    }
}
