/*
 * Contract for wiring input to the local player and tearing it down again.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.InputController.Interfaces
{
    public interface IInputBuilder
    {
        void BuildLocalPlayerInput(IPlayer localPlayer);
        void Dispose();
    }
}
