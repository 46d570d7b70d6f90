/*
 * Takes the owning character through Initialize, then makes a selection through Select.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces
{
    public interface IWeaponDefaultSelector
    {
        void Initialize(ICharacter owner);
        void Select();
    }
}
