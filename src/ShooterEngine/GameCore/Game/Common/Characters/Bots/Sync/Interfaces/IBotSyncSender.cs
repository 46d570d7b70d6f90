/*
 * Declares a per-frame updatable sender of bot state, with bind and release.
 */
using Engine.Extensions.Unity.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync.Interfaces
{
    public interface IBotSyncSender : IUpdatable
    {
        void BindSendEvents();
        void Dispose();
    }
}
