/*
 * Unity view that shows, hides and places HUD elements in answer to binder events from the HUD
 * controller. Awake maps the element enum values to serialized CanvasGroups and builds a second
 * map of debug-only groups. Hiding an element sets its alpha to 0 and turns off interaction and
 * raycast blocking, while its GameObject stays active. The whole HUD is switched separately by
 * activating or deactivating the root object. When InitializeView reports a release build, the
 * debug-only groups are hidden, and later state requests no longer show them.
 */
using System;
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.HudController.Views {
    public class HudControllerView : MonoBehaviour, IView<EHudControllerLogicUnit> {

        /// <summary>
        /// Root object switched by ActivateHudRoot and DeactivateHudRoot. Deactivating it hides
        /// every element at once, whatever their CanvasGroup states are.
        /// </summary>
        [SerializeField] private GameObject _hudParent;

        [SerializeField] private CanvasGroup _actionButton;
        [SerializeField] private CanvasGroup _airdropButton;
        [SerializeField] private CanvasGroup _jumpButton;
        [SerializeField] private CanvasGroup _aimButton;
        [SerializeField] private CanvasGroup _fistAttackButton;
        [SerializeField] private CanvasGroup _shotButton;
        [SerializeField] private CanvasGroup _shotButtonForSniper;
        [SerializeField] private CanvasGroup _switchCameraButton;
        [SerializeField] private CanvasGroup _inventoryButton;
        [SerializeField] private CanvasGroup _playersTableButton;
        [SerializeField] private CanvasGroup _playersTableServiceButtons;
        [SerializeField] private CanvasGroup _moveStick;
        [SerializeField] private CanvasGroup _weaponSelector;
        [SerializeField] private CanvasGroup _playerHp;
        [SerializeField] private CanvasGroup _playerArmor;
        [SerializeField] private CanvasGroup _playerStats;
        [SerializeField] private CanvasGroup _crosshire;
        [SerializeField] private CanvasGroup _sniperScope;
        [SerializeField] private CanvasGroup _crossHireHit;
        [SerializeField] private CanvasGroup _reloadButton;
        [SerializeField] private CanvasGroup _radar;
        [SerializeField] private CanvasGroup _damageIndicator;
        [SerializeField] private CanvasGroup _roomTime;
        [SerializeField] private CanvasGroup _aidKitButton;

        /// <summary>
        /// Every element that state, anchor and position requests can target. An enum value missing
        /// from this map makes those requests throw.
        /// </summary>
        private IDictionary<EHudControllerElement,CanvasGroup> _hudElements;
        /// <summary>
        /// Debug-only groups. PlayersTableServiceButtons appears only here, so a release build
        /// hides it, but SetState throws for it because it is absent from _hudElements.
        /// </summary>
        private IDictionary<EHudControllerElement,CanvasGroup> _hudElementsForDebug;

        private IBinder<EHudControllerLogicUnit> _binder;

        /// <summary>
        /// Starts as true, so until InitializeView arrives every mapped element, debug ones
        /// included, responds to state requests.
        /// </summary>
        private bool _isDebugBuild = true;

        public void BinderInitialize(IBinder<EHudControllerLogicUnit> binder) {
            _binder = binder;

            _binder.AddListenerObject(EHudControllerLogicUnit.ShowAllElements, ShowAllElements);
            _binder.AddListenerObject(EHudControllerLogicUnit.HideAllElements, HideAllElements);
            _binder.AddListenerObject(EHudControllerLogicUnit.ActivateHudRoot, ActivateHudRoot);
            _binder.AddListenerObject(EHudControllerLogicUnit.DeactivateHudRoot, DeactivateHudRoot);
            _binder.AddListenerObject(EHudControllerLogicUnit.SetElementState, SetElementState);
            _binder.AddListenerObject(EHudControllerLogicUnit.SetElementAnchors, SetElementAnchors);
            _binder.AddListenerObject(EHudControllerLogicUnit.SetElementAnchoredPosition, SetElementAnchoredPosition);
            // Each listener receives the raw object payload and casts it itself.
            _binder.AddListenerObject(EHudControllerLogicUnit.InitializeView, Initialize);
        }

        /// <summary>
        /// The listeners read these maps, so Awake has to have run before any binder event is
        /// handled.
        /// </summary>
        private void Awake() {
            _hudElements = new Dictionary<EHudControllerElement, CanvasGroup> {
                {EHudControllerElement.ActionButton, _actionButton },
                {EHudControllerElement.AirdropButton, _airdropButton },
                {EHudControllerElement.JumpButton, _jumpButton },
                {EHudControllerElement.AimButton, _aimButton },
                {EHudControllerElement.FistAttackButton, _fistAttackButton },
                {EHudControllerElement.ShotButton, _shotButton },
                {EHudControllerElement.ShotButtonForSniper, _shotButtonForSniper },
                {EHudControllerElement.SwitchCameraButton, _switchCameraButton },
                {EHudControllerElement.InventoryButton, _inventoryButton },
                {EHudControllerElement.PlayersTableButton, _playersTableButton },
                {EHudControllerElement.MoveStick, _moveStick },
                {EHudControllerElement.WeaponSelector, _weaponSelector },
                {EHudControllerElement.PlayerHp, _playerHp },
                {EHudControllerElement.PlayerArmor, _playerArmor },
                {EHudControllerElement.PlayerStats, _playerStats },
                {EHudControllerElement.Crosshire, _crosshire },
                {EHudControllerElement.SniperScope, _sniperScope },
                {EHudControllerElement.CrosshireHit, _crossHireHit },
                {EHudControllerElement.ReloadButton, _reloadButton },
                {EHudControllerElement.Radar, _radar },
                {EHudControllerElement.DamageIndicator, _damageIndicator },
                {EHudControllerElement.RoomTime, _roomTime},
                {EHudControllerElement.AidKitButton, _aidKitButton}
            };

            _hudElementsForDebug = new Dictionary<EHudControllerElement, CanvasGroup> {
                {EHudControllerElement.PlayersTableButton, _playersTableButton },
                {EHudControllerElement.PlayersTableServiceButtons, _playersTableServiceButtons }
            };
        }

        private void Initialize(object isDebugBuild) {
            _isDebugBuild = (bool)isDebugBuild;
            // A debug build changes nothing here, and the debug groups keep whatever state the
            // scene gave them.
            if (!_isDebugBuild) {
                foreach (var element in _hudElementsForDebug.Values) {
                    element.interactable = false;
                    element.alpha = 0f;
                    element.blocksRaycasts = false;
                }
            }
        }

        private void ShowAllElements(object someObject) {
            // Only elements in _hudElements are affected. In a release build SetState skips
            // PlayersTableButton, so showing all elements never reveals the debug controls.
            foreach (var elementName in _hudElements.Keys) {
                SetState(elementName, true);
            }
        }

        private void HideAllElements(object someObject) {
            foreach (var elementName in _hudElements.Keys) {
                SetState(elementName, false);
            }
        }

        private void ActivateHudRoot(object someObject) {
            _hudParent.SetActive(true);
        }

        private void DeactivateHudRoot(object someObject) {
            _hudParent.SetActive(false);
        }

        private void SetElementState(object someObject) {
            // Unboxing needs the exact KeyValuePair type the controller sends, and any other
            // payload throws an InvalidCastException.
            var data = (KeyValuePair<EHudControllerElement, bool>)someObject;
            var elementName = data.Key;
            var state = data.Value;
            SetState(elementName, state);
        }

        private void SetState(EHudControllerElement elementName, bool state) {
            // An unknown element throws an Exception naming the element instead of being skipped.
            if (!_hudElements.ContainsKey(elementName)) {
                throw new Exception($"Error. Such element {elementName} don't exist.");
            }

            // The release check comes after the existence check, so a debug-only element must also
            // be in _hudElements to be skipped quietly.
            if (!_isDebugBuild && _hudElementsForDebug.ContainsKey(elementName)) {
                return;
            }

            _hudElements[elementName].interactable = state;
            _hudElements[elementName].alpha = state ? 1.0f : 0.0f;
            _hudElements[elementName].blocksRaycasts = state;
        }

        private void SetElementAnchors(object someObject) {
            var data = (KeyValuePair<EHudControllerElement, KeyValuePair<Vector2, Vector2>>)someObject;
            var elementName = data.Key;
            var anchorMin = data.Value.Key;
            var anchorMax = data.Value.Value;

            if (!_hudElements.ContainsKey(elementName)) {
                throw new Exception($"Error. Such element {elementName} doesn't exist.");
            }
            
            // The cast assumes the CanvasGroup sits on a UI object with a RectTransform, and
            // otherwise it throws an InvalidCastException. Anchors and positions are applied even
            // to debug-only elements in release builds, because only SetState checks the build
            // flag.
            var element = (RectTransform)_hudElements[elementName].transform;
            element.anchorMin = anchorMin;
            element.anchorMax = anchorMax;
        }

        private void SetElementAnchoredPosition(object someObject) {
            var data = (KeyValuePair<EHudControllerElement, Vector2>)someObject;
            var elementName = data.Key;
            var position = data.Value;

            if (!_hudElements.ContainsKey(elementName)) {
                throw new Exception($"Error. Such element {elementName} doesn't exist.");
            }

            var element = (RectTransform)_hudElements[elementName].transform;
            element.anchoredPosition = position;
        }

        public void OnDestroy() {
            // The null check covers a view that is destroyed before it was ever bound.
            _binder?.Dispose();
        }
    }
}
