using ShooterEngine.General.PlayerSettings.Interfaces;

namespace ShooterEngine.General.PlayerSettings.Controllers
{
	public class PlayerSettingsDataProvider : IPlayerSettingsDataProvider
	{
	}
}
