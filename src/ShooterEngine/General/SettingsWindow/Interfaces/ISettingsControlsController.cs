namespace ShooterEngine.General.SettingsWindow.Interfaces
{
	public interface ISettingsControlsController<T>
	{
	}
}
