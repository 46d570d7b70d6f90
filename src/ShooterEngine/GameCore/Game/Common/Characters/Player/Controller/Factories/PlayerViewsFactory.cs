using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.Factories;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller.Factories
{
    /// <summary>
    /// Creates the local player's view from the skin prefab in Resources; a blank object stands in when the skin has no prefab.
    /// </summary>
    public class PlayerViewsFactory : IPlayerViewsFactory
    {
        public GameObject CreateLocalViewNetwork(string skinName)
        {
            var prefab = string.IsNullOrEmpty(skinName) ? null : Resources.Load<GameObject>(skinName);
            var view = prefab != null ? Object.Instantiate(prefab) : new GameObject(skinName);
            view.SetActive(true);
            return view;
        }
    }
}
