using ShooterEngine.General.Offerwall.Storage.Interfaces;

namespace ShooterEngine.General.Offerwall.Storage.Controllers
{
	public class OfferwallStorage : IOfferwallStorage
	{
	}
}
