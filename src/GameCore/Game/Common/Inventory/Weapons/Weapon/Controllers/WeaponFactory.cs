using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    public class WeaponFactory : IWeaponFactory
    {
        public object CreateWeapon(string defaultWeaponName, IPlayer player)
        {
            throw new System.NotImplementedException();
        }
    }
}
