using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    public class WeaponDataProvider : IWeaponDataProvider
    {
        public string GetRandomWeaponKey()
        {
            throw new System.NotImplementedException();
        }

        public WeaponData GetWeaponData(string weaponKey)
        {
            throw new System.NotImplementedException();
        }

        public WeaponData GetWeaponDataById(int weaponId)
        {
            throw new System.NotImplementedException();
        }

        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
