/*
 * Game-side half of the HUD. Each public method forwards a request to the view as a binder event,
 * packing its arguments into KeyValuePair payloads that the view unboxes with exactly these types.
 * Initialize reads the IsDebugBuild config flag and sends it on, so the view can hide debug-only
 * elements in release builds.
 */
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.General.Enums;
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.HudController.Controllers {
    public class HudController : IHudController, ILogic<EHudControllerLogicUnit> {

        private readonly IConfigsProvider<EConfigProperty> _configsProvider;
        /// <summary>
        /// Set only by BinderInitialize, which has to be called before Initialize or any other
        /// method here, because each of them uses _binder directly.
        /// </summary>
        private IBinder<EHudControllerLogicUnit> _binder;

        public HudController(IConfigsProvider<EConfigProperty> configsProvider) {
            _configsProvider = configsProvider;
        }

        public void BinderInitialize(IBinder<EHudControllerLogicUnit> binder) {
            _binder = binder;
        }

        public void Initialize() {
            var isDebugBuild = _configsProvider.GetBooleanValue(EConfigProperty.IsDebugBuild);
            _binder.InvokeEvent(EHudControllerLogicUnit.InitializeView, isDebugBuild);
        }

        public void ShowAllElements() {
            _binder.InvokeEvent(EHudControllerLogicUnit.ShowAllElements, null);
        }

        public void HideAllElements() {
            _binder.InvokeEvent(EHudControllerLogicUnit.HideAllElements, null);
        }

        public void ActivateHudRoot() {
            _binder.InvokeEvent(EHudControllerLogicUnit.ActivateHudRoot, null);
        }

        public void DeactivateHudRoot() {
            _binder.InvokeEvent(EHudControllerLogicUnit.DeactivateHudRoot, null);
        }

        public void SetElementState(EHudControllerElement elementName, bool state) {
            // The payload shape must match the cast in the view. A different key or value type
            // would throw there when the payload is unboxed.
            _binder.InvokeEvent(EHudControllerLogicUnit.SetElementState, new KeyValuePair<EHudControllerElement, bool>(elementName, state));
        }

        public void SetElementAnchors(EHudControllerElement elementName, Vector2 anchorMin, Vector2 anchorMax) {
            // The anchors travel as a nested pair of min and max, so a single object carries the
            // element and both vectors.
            _binder.InvokeEvent(EHudControllerLogicUnit.SetElementAnchors, new KeyValuePair<EHudControllerElement, KeyValuePair<Vector2, Vector2>>(elementName, new KeyValuePair<Vector2, Vector2>(anchorMin, anchorMax)));
        }

        public void SetElementAnchoredPosition(EHudControllerElement elementName, Vector2 position) {
            _binder.InvokeEvent(EHudControllerLogicUnit.SetElementAnchoredPosition, new KeyValuePair<EHudControllerElement, Vector2>(elementName, position));
        }

        /// <summary>
        /// Switches the aim button, both shot buttons and the reload button together, and leaves
        /// every other element as it is.
        /// </summary>
        public void SetWeaponButtonsState(bool state) {
            SetElementState(EHudControllerElement.AimButton, state);
            SetElementState(EHudControllerElement.ShotButton, state);
            SetElementState(EHudControllerElement.ShotButtonForSniper, state);
            SetElementState(EHudControllerElement.ReloadButton, state);
        }
    }
}
