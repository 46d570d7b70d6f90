using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo
{
	public class PlayerInfoControllerDeathmatch : IPlayerInfoController
	{
	}
}
