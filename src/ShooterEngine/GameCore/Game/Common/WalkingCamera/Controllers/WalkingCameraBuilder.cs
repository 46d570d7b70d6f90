using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    public class WalkingCameraBuilder : IWalkingCameraBuilder
    {
        public void Build(IPlayer localPlayer, SpawnPointInfo spawnPoint, System.Action onComplete = null)
        {
            throw new System.NotImplementedException();
        }
    }
}
