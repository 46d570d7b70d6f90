namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IWeaponDataProvider
    {
        string GetRandomWeaponKey();
        object GetWeaponData(string weaponKey);
        object GetWeaponDataById(int weaponId);
        void LoadData(string v);
    }
}
