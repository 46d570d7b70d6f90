namespace ShooterEngine.General.MessageBox
{
	public class MessageBoxRequestInfo
	{
	}
}
