using GameCore.Game.Common.Characters.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    /// <summary>Puts a new player's current weapon in its hands: on the first-person pivot with hands for the local player, on the third-person pivot without them for others.</summary>
    public class WeaponsContainerBuilder : IWeaponsContainerBuilder
    {
        public void BuildLocalPlayerWeapons(IPlayer player)
        {
            PlaceCurrentWeapon(player, ETransformPointKeys.FirstPersonWeaponPivot, true);
        }

        public void BuildRemotePlayerWeapons(IPlayer player)
        {
            PlaceCurrentWeapon(player, ETransformPointKeys.ThirdPersonWeaponPivot, false);
        }

        private static void PlaceCurrentWeapon(IPlayer player, ETransformPointKeys pivot, bool visibleHands)
        {
            var weapon = player.WeaponsContainer.CurrentWeapon;
            if (weapon == null)
                return;

            weapon.SetParent(player.AvatarTransformPoints.GetTransformByKey(pivot.ToString()));
            weapon.SetVisibleHands(visibleHands);
        }
    }
}
