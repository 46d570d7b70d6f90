/*
 * Builds a weapon selector for a player under a given parent transform, and disposes of it.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces
{
    public interface IWeaponSelectorBuilder
    {
        void Build(IPlayer playerCharacter, Transform weaponSelectorParent);
        void Dispose();
    }
}
