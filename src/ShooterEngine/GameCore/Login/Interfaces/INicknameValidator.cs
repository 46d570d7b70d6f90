namespace ShooterEngine.GameCore.Login.Interfaces
{
	public interface INicknameValidator
	{
	}
}
