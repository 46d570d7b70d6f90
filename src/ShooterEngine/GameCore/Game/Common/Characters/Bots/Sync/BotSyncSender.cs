using ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync
{
	public class BotSyncSender : IBotSyncSender
	{
	}
}
