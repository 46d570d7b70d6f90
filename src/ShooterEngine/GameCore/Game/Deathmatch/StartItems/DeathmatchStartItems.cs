using ShooterEngine.GameCore.Game.Common.Interfaces;

namespace ShooterEngine.GameCore.Game.Deathmatch.StartItems
{
	public class DeathmatchStartItems : IGameStartItems
	{
	}
}
