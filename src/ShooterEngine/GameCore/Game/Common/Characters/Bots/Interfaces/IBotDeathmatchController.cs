/*
 * Declares starting and stopping the per-frame deathmatch bot behaviour.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBotDeathmatchController
    {
        void Dispose();
        void Initialization();
    }
}
