namespace ShooterEngine.General.MessageBox
{
	public class MessageBoxInfo
	{
	}
}
