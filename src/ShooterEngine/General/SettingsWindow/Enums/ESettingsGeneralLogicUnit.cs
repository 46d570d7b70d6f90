namespace ShooterEngine.General.SettingsWindow.Enums
{
	public enum ESettingsGeneralLogicUnit
	{
	}
}
