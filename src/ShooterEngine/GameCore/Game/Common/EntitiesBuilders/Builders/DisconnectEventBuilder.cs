using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
	public class DisconnectEventBuilder : IDisconnectEventBuilder
	{
	}
}
