using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.InputController.Views
{
    /// <summary>The HUD's game buttons; each press is reported with its input event.</summary>
    public class InputControllerView : MonoBehaviour, IView<EInputLogicUnit>
    {
        [SerializeField] private Button _airdropButton;
        [SerializeField] private Button _actionButton;
        [SerializeField] private Button _aidKitButton;

        private IBinder<EInputLogicUnit> _binder;

        public void BinderInitialize(IBinder<EInputLogicUnit> binder)
        {
            _binder = binder;
            _airdropButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.AirdropButton));
            _actionButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.ActionButton));
            _aidKitButton.onClick.AddListener(() => _binder.InvokeEvent(EInputLogicUnit.ButtonPressed, EInputEvents.AidKitButton));
        }

        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
