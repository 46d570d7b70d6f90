namespace ShooterEngine.General.WindowFSM.Controllers
{
	public class GameWindowFsm
	{
	}
}
