using ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync
{
    /// <summary>Bot state arrives only on clients that are not the master. The room has one client, the master, so there is nothing to receive.</summary>
    public class BotSyncReceiver : IBotSyncReceiver
    {
        public void BindReceiveEvents()
        {
        }

        public void Dispose()
        {
        }
    }
}
