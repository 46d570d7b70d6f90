namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Enums
{
    public enum EWeaponLogicUnit
    {
    }
}
