/*
 * Danger rating for the local player; call Initialize with that player before reading either
 * value.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.DangerCalculator.Interfaces
{
    public interface IDangerCalculator
    {
        void Dispose();
        int GetInternalDanger();
        int GetPublicDanger();
        void Initialize(IPlayer localPlayer);
    }
}
