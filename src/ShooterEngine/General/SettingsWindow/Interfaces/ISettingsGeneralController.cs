namespace ShooterEngine.General.SettingsWindow.Interfaces
{
	public interface ISettingsGeneralController<T>
	{
	}
}
