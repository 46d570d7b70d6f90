/*
 * A weapon's aiming behaviour; it can be told to stop aiming.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces
{
    public interface IAimBehavior
    {
        void StopAim();
    }
}
