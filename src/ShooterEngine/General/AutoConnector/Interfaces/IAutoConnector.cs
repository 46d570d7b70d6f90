namespace ShooterEngine.General.AutoConnector.Interfaces
{
	public interface IAutoConnector
	{
	}
}
