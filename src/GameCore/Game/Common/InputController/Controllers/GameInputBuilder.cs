using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;

namespace GameCore.Game.Common.InputController.Controllers
{
    public class GameInputBuilder : IInputBuilder
    {
        public void BuildLocalPlayerInput(IPlayer localPlayer)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
