namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller
{
	public class AvatarsContainer
	{
	}
}
