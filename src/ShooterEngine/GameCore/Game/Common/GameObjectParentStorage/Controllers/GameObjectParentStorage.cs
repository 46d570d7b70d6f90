using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Controllers
{
    /// <summary>Creates the named scene objects that group spawned objects, such as bullets and drop items; each name once.</summary>
    public class GameObjectParentStorage : IGameObjectParentStorage
    {
        private readonly Dictionary<string, GameObject> _parents = new Dictionary<string, GameObject>();

        public void CreateGameObject(string name)
        {
            if (!_parents.ContainsKey(name))
                _parents[name] = new GameObject(name);
        }

        public GameObject GetGameObject(string name) => _parents[name];
    }
}
