/*
 * Contract for creating named parent objects and getting them back by name.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Interfaces
{
    public interface IGameObjectParentStorage
    {
        void CreateGameObject(string name);
        GameObject GetGameObject(string name);
    }
}
