using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders
{
	public class PlayerNetworkContainerBuilder : IPlayerNetworkContainerBuilder
	{
	}
}
