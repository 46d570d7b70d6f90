using ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync
{
    public class BotSyncReceiver : IBotSyncReceiver
    {
        public void BindReceiveEvents()
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
