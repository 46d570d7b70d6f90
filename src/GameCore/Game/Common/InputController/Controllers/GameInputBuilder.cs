/*
 * BuildLocalPlayerInput stores the player and hooks five button handlers, the look drag and the
 * per-frame update. Dispose removes exactly those hooks. While they are attached, CustomUpdate
 * polls the move axes and the held shot button, and the button handlers act through LocalPlayer's
 * avatar controller and weapons container. Every handler dereferences LocalPlayer, so none may run
 * after Dispose has cleared it.
 */
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.WeaponSelector.Interfaces;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace GameCore.Game.Common.InputController.Controllers
{
    /// <summary>
    /// Joins the HUD's controls to the local player in a match: each frame the move stick's axes move
    /// the avatar and a held shot button fires the weapon in hand, precise while aiming; a drag turns
    /// the player; the buttons jump, aim, reload, punch with the default weapon and switch between
    /// first and third person. Nothing acts while input is locked.
    /// </summary>
    public class GameInputBuilder : IInputBuilder
    {
        /// <summary>
        /// Virtual axis names read from CrossPlatformInputManager; they must match the axes that
        /// the on-screen stick registers.
        /// </summary>
        private const string HorizontalAxisName = "Horizontal";
        private const string VerticalAxisName = "Vertical";
        /// <summary>Degrees the player turns for each pixel the finger drags across.</summary>
        public const float TurnSpeed = 0.5f;

        private readonly IInputController _inputController;
        private readonly IUnityEventMediator _unityEventMediator;
        private readonly ICameraControllerSwitcher _cameraControllerSwitcher;
        private readonly IWeaponDefaultSelector _weaponDefaultSelector;
        private readonly IWeaponSelector _weaponSelector;

        public GameInputBuilder(IInputController inputController, IUnityEventMediator unityEventMediator, ICameraControllerSwitcher cameraControllerSwitcher,
            IWeaponDefaultSelector weaponDefaultSelector, IWeaponSelector weaponSelector)
        {
            _inputController = inputController;
            _unityEventMediator = unityEventMediator;
            _cameraControllerSwitcher = cameraControllerSwitcher;
            _weaponDefaultSelector = weaponDefaultSelector;
            _weaponSelector = weaponSelector;
        }

        public IPlayer LocalPlayer { get; private set; }

        /// <summary>
        /// LocalPlayer is set before any subscription, so a handler that fires at once already
        /// finds the player.
        /// </summary>
        public void BuildLocalPlayerInput(IPlayer localPlayer)
        {
            LocalPlayer = localPlayer;
            _inputController.SubscribeButtons(EInputEvents.JumpButton, Jump);
            _inputController.SubscribeButtons(EInputEvents.AimButton, Aim);
            _inputController.SubscribeButtons(EInputEvents.ReloadButton, Reload);
            _inputController.SubscribeButtons(EInputEvents.FistAttackButton, FistAttack);
            _inputController.SubscribeButtons(EInputEvents.SwitchCameraButton, SwitchCamera);
            _inputController.OnLook += Turn;
            _unityEventMediator.OnUpdate += CustomUpdate;
        }

        /// <summary>
        /// Bullet counts refresh before the lock check, so the HUD stays current while input is
        /// locked.
        /// </summary>
        private void CustomUpdate(float deltaTime)
        {
            _weaponSelector.UpdateControls();
            if (_inputController.InputLocked)
                return;

            // Each axis is read fresh every frame, and the raw pair goes straight to the avatar
            // controller.
            var moveAxis = new Vector2(CrossPlatformInputManager.GetAxis(HorizontalAxisName), CrossPlatformInputManager.GetAxis(VerticalAxisName));
            LocalPlayer.AvatarsContainer.AvatarController.InputMoveAxis(moveAxis);
            // The shot repeats every frame while the button is held; Weapon.Shot's cooldown
            // decides how many of those frames actually fire.
            if (_inputController.ShotButtonHeld)
                Shot();
        }

        /// <summary>
        /// With no weapon in hand this does nothing. Aiming passes zero dispersion, and otherwise
        /// the weapon's own Data.Dispersion is used; Shot's bool result is ignored.
        /// </summary>
        private void Shot()
        {
            var weapon = LocalPlayer.WeaponsContainer.CurrentWeapon;
            weapon?.Shot(LocalPlayer.WeaponsContainer.IsAiming ? 0f : weapon.Data.Dispersion);
        }

        /// <summary>
        /// Only yaw changes. With the current angles (10, 90, 0) and a 40-pixel drag, y becomes 90
        /// + 40 × 0.5 = 110, and pitch and roll are kept from the avatar transform.
        /// </summary>
        private void Turn(Vector2 delta)
        {
            var eulerAngles = LocalPlayer.AvatarTransformPoints.transform.eulerAngles;
            eulerAngles.y += delta.x * TurnSpeed;
            LocalPlayer.AvatarsContainer.AvatarController.SetRotation(eulerAngles);
        }

        private void Jump()
        {
            LocalPlayer.AvatarsContainer.AvatarController.Jump();
            LocalPlayer.WeaponsContainer.CurrentWeapon?.WeaponAnimatorController.Jump();
        }

        /// <summary>
        /// Toggles aim from the container's state and then tells the animator the same new value,
        /// so the two stay in step.
        /// </summary>
        private void Aim()
        {
            var aiming = !LocalPlayer.WeaponsContainer.IsAiming;
            LocalPlayer.WeaponsContainer.SetAimState(aiming);
            LocalPlayer.WeaponsContainer.CurrentWeapon?.WeaponAnimatorController.SetAiming(aiming);
        }

        private void Reload() => LocalPlayer.WeaponsContainer.CurrentWeapon?.Reload();

        /// <summary>
        /// Shot reads CurrentWeapon after Select returns, so it fires whichever weapon Select
        /// leaves current.
        /// </summary>
        private void FistAttack()
        {
            _weaponDefaultSelector.Select();
            Shot();
        }

        /// <summary>
        /// Flips the camera: first person becomes third, and any other type becomes first person.
        /// </summary>
        private void SwitchCamera()
        {
            _cameraControllerSwitcher.SetCameraController(_cameraControllerSwitcher.CurrentType == ECameraControllerType.FirstPerson
                ? ECameraControllerType.ThirdPerson : ECameraControllerType.FirstPerson);
        }

        /// <summary>
        /// The handlers are removed with the same method groups they were added with, so delegate
        /// equality matches them; LocalPlayer is cleared last.
        /// </summary>
        public void Dispose()
        {
            _inputController.UnSubscribeButtons(EInputEvents.JumpButton, Jump);
            _inputController.UnSubscribeButtons(EInputEvents.AimButton, Aim);
            _inputController.UnSubscribeButtons(EInputEvents.ReloadButton, Reload);
            _inputController.UnSubscribeButtons(EInputEvents.FistAttackButton, FistAttack);
            _inputController.UnSubscribeButtons(EInputEvents.SwitchCameraButton, SwitchCamera);
            _inputController.OnLook -= Turn;
            _unityEventMediator.OnUpdate -= CustomUpdate;
            LocalPlayer = null;
        }
    }
}
