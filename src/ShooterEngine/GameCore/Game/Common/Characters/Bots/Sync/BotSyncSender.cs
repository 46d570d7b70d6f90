using ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync
{
    public class BotSyncSender : IBotSyncSender
    {
        public void BindSendEvents()
        {
            throw new System.NotImplementedException();
        }

        public void CustomUpdate(float deltaTime)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
