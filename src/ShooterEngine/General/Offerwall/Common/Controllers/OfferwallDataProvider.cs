using ShooterEngine.General.Offerwall.Common.Interfaces;

namespace ShooterEngine.General.Offerwall.Common.Controllers
{
	public class OfferwallDataProvider : IOfferwallDataProvider
	{
	}
}
