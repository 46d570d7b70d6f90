namespace ShooterEngine.General.PlayerSettings.Data
{
    public class PlayerSettingsData
    {
    }
}
