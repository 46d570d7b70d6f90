using ShooterEngine.GameCore.Login.Interfaces;

namespace ShooterEngine.GameCore.Login.Controllers
{
	public class NicknameValidator : INicknameValidator
	{
	}
}
