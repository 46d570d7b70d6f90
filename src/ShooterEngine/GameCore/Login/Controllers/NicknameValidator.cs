using ShooterEngine.GameCore.Login.Interfaces;

namespace ShooterEngine.GameCore.Login.Controllers
{
	/// <summary>A nickname is valid when it is not empty and not longer than MaxLength; otherwise the reason says why.</summary>
	public class NicknameValidator : INicknameValidator
	{
		public const int MaxLength = 16;

		public bool IsValid(string nickname, out string reason)
		{
			if (string.IsNullOrWhiteSpace(nickname))
				reason = "The nickname is empty";
			else if (nickname.Length > MaxLength)
				reason = $"The nickname is longer than {MaxLength} characters";
			else
				reason = "";
			return reason == "";
		}
	}
}
