using ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Controllers
{
    public class GameObjectParentStorage : IGameObjectParentStorage
    {
        public void CreateGameObject(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
