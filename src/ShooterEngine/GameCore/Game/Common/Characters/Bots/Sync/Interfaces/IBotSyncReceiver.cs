/*
 * Declares binding and releasing the handling of incoming bot state.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync.Interfaces
{
    public interface IBotSyncReceiver
    {
        void BindReceiveEvents();
        void Dispose();
    }
}
