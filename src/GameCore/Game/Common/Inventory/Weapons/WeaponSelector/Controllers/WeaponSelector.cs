using System.Collections.Generic;
using System.Linq;
using GameCore.Game.Common.Characters.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Controllers
{
    /// <summary>
    /// The local player's weapon selector on its HUD parent: a control for each weapon in the
    /// inventory, named after the weapon and showing its magazine and stock, that makes the weapon
    /// current while input is free. Whenever the weapon in hand or the camera changes, the inventory's
    /// weapons are laid out: in first person through WeaponFirstPersonCameraUpdateStates, aiming at the
    /// middle of the screen; in third person the weapon in hand goes to the third-person pivot and the
    /// others to the back.
    /// </summary>
    public class WeaponSelector : IWeaponSelector
    {
        public static readonly Vector2 ViewportShotValues = new Vector2(0.5f, 0.5f);

        private readonly IInputController _inputController;
        private readonly ICameraControllerSwitcher _cameraControllerSwitcher;
        private readonly WeaponFirstPersonCameraUpdateStates _firstPersonStates = new WeaponFirstPersonCameraUpdateStates(ViewportShotValues);
        private readonly Dictionary<IWeapon, Text> _controls = new Dictionary<IWeapon, Text>();

        public WeaponSelector(IPlayer player, Transform parent, IInputController inputController, ICameraControllerSwitcher cameraControllerSwitcher)
        {
            Player = player;
            Parent = parent;
            _inputController = inputController;
            _cameraControllerSwitcher = cameraControllerSwitcher;
            Player.WeaponsContainer.OnChangeCurrentWeapon += OnChangeCurrentWeapon;
            _cameraControllerSwitcher.OnChangeCamera += OnChangeCamera;
        }

        public IPlayer Player { get; private set; }
        public Transform Parent { get; }

        private void OnChangeCurrentWeapon(string weaponKey) => UpdateWeaponsStates();

        private void OnChangeCamera(ECameraControllerType cameraControllerType) => UpdateWeaponsStates();

        private void UpdateWeaponsStates()
        {
            var weapons = Player.Inventory.Weapons.GetContainsItems().ToList();
            foreach (var weapon in weapons.Where(weapon => !_controls.ContainsKey(weapon)))
                AddControl(weapon);

            if (_cameraControllerSwitcher.CurrentType == ECameraControllerType.FirstPerson)
            {
                _firstPersonStates.UpdateWeaponsStates(weapons);
                return;
            }

            foreach (var weapon in weapons)
            {
                weapon.SetParent(Player.AvatarTransformPoints.GetTransformByKey((weapon.Selected ? ETransformPointKeys.ThirdPersonWeaponPivot : ETransformPointKeys.ThirdPersonBackWeaponPoint).ToString()));
                weapon.SetVisible(true);
                weapon.SetVisibleHands(false);
                weapon.WeaponAnimatorController.SetActive(weapon.Selected);
            }
        }

        private void AddControl(IWeapon weapon)
        {
            var control = new GameObject(weapon.ToString(), typeof(RectTransform));
            control.transform.SetParent(Parent, false);
            control.AddComponent<Button>().onClick.AddListener(() =>
            {
                if (!_inputController.InputLocked)
                    Player.WeaponsContainer.SetCurrentWeapon(weapon);
            });
            _controls[weapon] = control.AddComponent<Text>();
        }

        /// <summary>Shows each weapon's bullets in its control.</summary>
        public void UpdateControls()
        {
            foreach (var control in _controls)
                control.Value.text = $"{control.Key.Magazine}/{control.Key.Stock}";
        }

        public void Dispose()
        {
            Player.WeaponsContainer.OnChangeCurrentWeapon -= OnChangeCurrentWeapon;
            _cameraControllerSwitcher.OnChangeCamera -= OnChangeCamera;
            Player = null;
        }
    }
}
