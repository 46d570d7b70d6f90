namespace ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Interfaces
{
    public interface IGameObjectParentStorage
    {
        void CreateGameObject(string name);
        UnityEngine.GameObject GetGameObject(string name);
    }
}
