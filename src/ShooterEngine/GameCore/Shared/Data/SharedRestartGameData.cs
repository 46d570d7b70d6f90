namespace ShooterEngine.GameCore.Shared.Data
{
	public class SharedRestartGameData
	{
	}
}
