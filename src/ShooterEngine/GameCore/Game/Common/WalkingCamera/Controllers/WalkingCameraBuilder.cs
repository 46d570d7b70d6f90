using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    public class WalkingCameraBuilder : IWalkingCameraBuilder
    {
        public void Build(IPlayer localPlayer, object spawnPoint)
        {
            throw new System.NotImplementedException();
        }
    }
}
