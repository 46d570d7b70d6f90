namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync.Interfaces
{
    public interface IBotSyncSender
    {
        void BindSendEvents();
        void Dispose();
    }
}
