using System;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data
{
    /// <summary>One weapon of the Jsons/Weapons table.</summary>
    [Serializable]
    public class WeaponData
    {
        public int Id;
        public string Key;
        public string WeaponName;
        public string BulletName;
    }
}
