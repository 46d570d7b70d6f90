/*
 * Player settings record holding the package name, which only this assembly can set.
 */
namespace ShooterEngine.General.PlayerSettings.Data
{
    public class PlayerSettingsData
    {
        public string PackageName { get; internal set; }
    }
}
