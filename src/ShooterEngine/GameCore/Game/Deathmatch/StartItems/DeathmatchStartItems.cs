/*
 * Award puts one weapon chosen by the weapon data provider into the local player's inventory,
 * along with the ammo named in that weapon's data. It then makes the first weapon in the inventory
 * current and builds the player's weapons. The ammo is looked up from the same key as the weapon,
 * so the two match.
 */
using System.Linq;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Deathmatch.StartItems
{
    /// <summary>A deathmatch starts at once, so the player is handed a random firearm with a full stock of its bullets and holds it ready.</summary>
    public class DeathmatchStartItems : IGameStartItems
    {
        private readonly IWeaponDataProvider _weaponDataProvider;
        private readonly IInventoryItemFactory _inventoryItemFactory;
        private readonly IWeaponsContainerBuilder _weaponsContainerBuilder;

        public DeathmatchStartItems(IWeaponDataProvider weaponDataProvider, IInventoryItemFactory inventoryItemFactory, IWeaponsContainerBuilder weaponsContainerBuilder)
        {
            _weaponDataProvider = weaponDataProvider;
            _inventoryItemFactory = inventoryItemFactory;
            _weaponsContainerBuilder = weaponsContainerBuilder;
        }

        public void Award(IPlayer localPlayer)
        {
            var weaponKey = _weaponDataProvider.GetRandomWeaponKey();
            var bulletName = _weaponDataProvider.GetWeaponData(weaponKey).BulletName;

            localPlayer.Inventory.Ammos.Push(_inventoryItemFactory.CreateAmmo(localPlayer, bulletName));
            localPlayer.Inventory.Weapons.Push(_inventoryItemFactory.CreateWeapon(localPlayer, weaponKey));

            // The first weapon held is the one just pushed only when the inventory held no weapon
            // before this call.
            localPlayer.WeaponsContainer.SetCurrentWeapon(localPlayer.Inventory.Weapons.GetContainsItems().First());
            // Building comes last, once the inventory and the current weapon are set.
            _weaponsContainerBuilder.BuildLocalPlayerWeapons(localPlayer);
        }
    }
}
