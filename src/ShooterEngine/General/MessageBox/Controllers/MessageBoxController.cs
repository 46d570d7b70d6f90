using ShooterEngine.General.MessageBox.Interfaces;

namespace ShooterEngine.General.MessageBox.Controllers
{
	public class MessageBoxController : IMessageBox
	{
	}
}
