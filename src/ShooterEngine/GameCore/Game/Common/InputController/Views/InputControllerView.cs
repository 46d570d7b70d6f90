using Common;
using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.InputController.Views
{
    /// <summary>
    /// The HUD's game controls. Each button press is reported with its input event, the shot buttons
    /// report whether a finger holds them, and a drag over the look area or a shot button is reported
    /// as a turn of the view. The move stick feeds its own input axes.
    /// </summary>
    public class InputControllerView : MonoBehaviour, IView<EInputLogicUnit>
    {
        [SerializeField] private Button _airdropButton;
        [SerializeField] private Button _actionButton;
        [SerializeField] private Button _aidKitButton;
        [SerializeField] private Button _jumpButton;
        [SerializeField] private Button _aimButton;
        [SerializeField] private Button _fistAttackButton;
        [SerializeField] private Button _reloadButton;
        [SerializeField] private Button _switchCameraButton;
        [SerializeField] private TouchArea _shotButton;
        [SerializeField] private TouchArea _shotButtonForSniper;
        [SerializeField] private TouchArea _lookArea;
        [SerializeField] private StickController _moveStick;

        private IBinder<EInputLogicUnit> _binder;

        public void BinderInitialize(IBinder<EInputLogicUnit> binder)
        {
            _binder = binder;
            _airdropButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.AirdropButton));
            _actionButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.ActionButton));
            _aidKitButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.AidKitButton));
            _jumpButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.JumpButton));
            _aimButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.AimButton));
            _fistAttackButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.FistAttackButton));
            _reloadButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.ReloadButton));
            _switchCameraButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.SwitchCameraButton));
            foreach (var shotButton in new[] { _shotButton, _shotButtonForSniper })
            {
                shotButton.OnHold += held => _binder.InvokeEvent(EInputLogicUnit.ShotButtonHeld, held);
                shotButton.OnDragDelta += Look;
            }
            _lookArea.OnDragDelta += Look;
            // The buttons over the stick keep their taps from counting as the stick's double tap.
            _moveStick.SetOverlappingButtons(new[] { _jumpButton, _aimButton, _fistAttackButton, _reloadButton, _switchCameraButton });
        }

        private void Look(Vector2 delta) => _binder.InvokeEvent(EInputLogicUnit.Look, delta);

        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
