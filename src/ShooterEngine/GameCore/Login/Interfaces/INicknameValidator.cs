/*
 * Nickname check that returns validity and gives a reason through out.
 */
namespace ShooterEngine.GameCore.Login.Interfaces
{
	public interface INicknameValidator
	{
		bool IsValid(string nickname, out string reason);
	}
}
