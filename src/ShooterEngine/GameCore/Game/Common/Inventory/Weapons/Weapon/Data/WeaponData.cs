using System;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data
{
    /// <summary>One weapon of the Jsons/Weapons table: the damage of a hit, the seconds between shots, the bullets a magazine holds, how far a bullet flies and, in degrees, how far a shot may stray when not aiming.</summary>
    [Serializable]
    public class WeaponData
    {
        public int Id;
        public string Key;
        public string WeaponName;
        public string BulletName;
        public int Damage;
        public float Cooldown;
        public int Magazine;
        public float Range;
        public float Dispersion;
    }
}
