using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;

namespace GameCore.Game.Common.InputController.Controllers
{
    /// <summary>Keeps the player that the scene's input drives. The input controller only carries buttons yet, and the game modes subscribe to those themselves.</summary>
    public class GameInputBuilder : IInputBuilder
    {
        public IPlayer LocalPlayer { get; private set; }

        public void BuildLocalPlayerInput(IPlayer localPlayer)
        {
            LocalPlayer = localPlayer;
        }

        public void Dispose()
        {
            LocalPlayer = null;
        }
    }
}
