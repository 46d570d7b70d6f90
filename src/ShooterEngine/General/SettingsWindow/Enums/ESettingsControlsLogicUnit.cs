/*
 * The only event of the controls settings window: its main menu button press.
 */
namespace ShooterEngine.General.SettingsWindow.Enums
{
	public enum ESettingsControlsLogicUnit
	{
		MainMenuPress
	}
}
