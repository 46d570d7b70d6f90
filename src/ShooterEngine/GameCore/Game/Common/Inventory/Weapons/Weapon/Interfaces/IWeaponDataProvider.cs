/*
 * Lookup of weapon data by string key or integer id, listing of every entry, a random key, and a
 * LoadData call that takes a path.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data;
namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IWeaponDataProvider
    {
        IEnumerable<WeaponData> GetAllWeaponData();
        string GetRandomWeaponKey();
        WeaponData GetWeaponData(string weaponKey);
        WeaponData GetWeaponDataById(int weaponId);
        void LoadData(string path);
    }
}
