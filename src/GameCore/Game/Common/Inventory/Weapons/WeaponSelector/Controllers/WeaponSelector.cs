using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Controllers
{
    /// <summary>The local player's weapon selector on its HUD parent. It has no selector buttons yet; disposing it lets go of the player.</summary>
    public class WeaponSelector : IWeaponSelector
    {
        public WeaponSelector(IPlayer player, Transform parent)
        {
            Player = player;
            Parent = parent;
        }

        public IPlayer Player { get; private set; }
        public Transform Parent { get; }

        public void Dispose()
        {
            Player = null;
        }
    }
}
