using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller
{
	public class PlayerKillsAndDeathsSaver : IPlayerKillsAndDeathsSaver
	{
	}
}
