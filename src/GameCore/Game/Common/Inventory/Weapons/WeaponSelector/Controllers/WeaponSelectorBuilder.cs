/*
 * Build resolves the input controller and camera switcher from the container at call time, so both
 * must already be bound. It then registers a newly constructed selector as the IWeaponSelector
 * instance. Dispose releases nothing.
 */
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;
using UnityEngine;
using Zenject;

namespace GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Controllers
{
    /// <summary>Creates the local player's weapon selector and binds it in the scene container, where the scene's Dispose finds it.</summary>
    public class WeaponSelectorBuilder : IWeaponSelectorBuilder
    {
        private readonly DiContainer _container;

        public WeaponSelectorBuilder(DiContainer container)
        {
            _container = container;
        }

        public void Build(IPlayer playerCharacter, Transform weaponSelectorParent)
        {
            // The selector subscribes to the player's weapon and camera events in its constructor,
            // so it is live from this line on; each Build call adds another binding.
            _container.Bind<IWeaponSelector>().FromInstance(new WeaponSelector(playerCharacter, weaponSelectorParent,
                _container.Resolve<IInputController>(), _container.Resolve<ICameraControllerSwitcher>()));
        }

        public void Dispose()
        {
        }
    }
}
