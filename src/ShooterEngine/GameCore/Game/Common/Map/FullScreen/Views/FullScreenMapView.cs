/*
 * Full-screen map window view: forwards its open and close button clicks to the logic as events
 * and applies the open state and player point that the logic sends back.
 */
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Views
{
    /// <summary>The full-screen map window with its open and close buttons, and the player's mark anchored at their point on the map.</summary>
    public class FullScreenMapView : MonoBehaviour, IView<EFullScreenMapLogicUnit>
    {
        [SerializeField] private GameObject _window;
        [SerializeField] private Button _openButton;
        [SerializeField] private Button _closeButton;
        [SerializeField] private RectTransform _playerPoint;

        private IBinder<EFullScreenMapLogicUnit> _binder;

        public void BinderInitialize(IBinder<EFullScreenMapLogicUnit> binder)
        {
            _binder = binder;
            // The payload arrives boxed, so it must be a bool or the cast throws.
            _binder.AddListenerObject(EFullScreenMapLogicUnit.SetOpened, opened => _window.SetActive((bool)opened));
            // Setting both anchors to the same normalized point pins the mark at that fraction of
            // its parent rectangle, so (0.5, 0.5) puts it at the centre and (1, 1) at the
            // north-east corner.
            _binder.AddListenerVector2(EFullScreenMapLogicUnit.SetPlayerPoint, point => _playerPoint.anchorMin = _playerPoint.anchorMax = point);
            _openButton.onClick.AddListener(() => _binder.InvokeEvent(EFullScreenMapLogicUnit.OpenButtonPressed));
            _closeButton.onClick.AddListener(() => _binder.InvokeEvent(EFullScreenMapLogicUnit.CloseButtonPressed));
        }

        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
