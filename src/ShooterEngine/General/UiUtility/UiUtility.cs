namespace ShooterEngine.General.UiUtility
{
	public class UiUtility : IUiUtility
	{
	}
}
