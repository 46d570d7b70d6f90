/*
 * Holds the weapon rows loaded from a JSON asset and answers lookups over that list. It is empty
 * until LoadData runs, and each LoadData replaces the whole list.
 */
using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    /// <summary>Reads the weapons table and finds weapons by key or by id. The random key never picks the bare-hands weapon, which has no bullets.</summary>
    public class WeaponDataProvider : IWeaponDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;
        private List<WeaponData> _weapons = new List<WeaponData>();

        public WeaponDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public IEnumerable<WeaponData> GetAllWeaponData()
        {
            return _weapons;
        }

        /// <summary>
        /// Firearms are rows with a bullet name. Range's upper bound is exclusive, so with 3
        /// firearms it returns index 0, 1 or 2; with none the indexing throws.
        /// </summary>
        public string GetRandomWeaponKey()
        {
            var firearms = _weapons.Where(weapon => !string.IsNullOrEmpty(weapon.BulletName)).ToList();
            return firearms[UnityEngine.Random.Range(0, firearms.Count)].Key;
        }

        /// <summary>
        /// First throws when no row has the key, and with duplicate keys the earliest row wins.
        /// </summary>
        public WeaponData GetWeaponData(string weaponKey)
        {
            return _weapons.First(weapon => weapon.Key == weaponKey);
        }

        /// <summary>
        /// Same rule as by key: a missing id throws, and the first matching id is returned.
        /// </summary>
        public WeaponData GetWeaponDataById(int weaponId)
        {
            return _weapons.First(weapon => weapon.Id == weaponId);
        }

        public void LoadData(string assetPath)
        {
            _weapons = _resourceProvider.LoadJson<List<WeaponData>>(assetPath);
        }
    }
}
