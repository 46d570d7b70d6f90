namespace ShooterEngine.General.SettingsWindow.Interfaces
{
	public interface ISettingsLanguageController
	{
	}
}
