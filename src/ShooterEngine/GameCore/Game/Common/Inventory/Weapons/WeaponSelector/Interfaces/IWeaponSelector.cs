/*
 * Weapon selector contract: update its controls or dispose of it.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces
{
    public interface IWeaponSelector
    {
        void Dispose();
        void UpdateControls();
    }
}
