using ShooterEngine.General.AutoConnector.Interfaces;

namespace ShooterEngine.General.AutoConnector.Controllers
{
	public class AutoConnector : IAutoConnector
	{
	}
}
