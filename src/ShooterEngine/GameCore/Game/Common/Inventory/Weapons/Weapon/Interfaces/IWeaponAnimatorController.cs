namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IWeaponAnimatorController
    {
        void Rebind();
        void SetActive(bool active);
    }
}
