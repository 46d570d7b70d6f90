
using System;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces
{
    public interface IWeaponsContainer
    {
        Action<bool> OnChangeAimState { get; set; }
        IWeapon CurrentWeapon { get; set; }

        void Dispose();
        void SetCurrentWeapon(object defaultWeapon);
        void SetDefaultWeapon(object defaultWeapon);
        void SetOwner(Player.Controller.Player player);
        void SetWeaponsVisibleState(bool v);
    }
}
