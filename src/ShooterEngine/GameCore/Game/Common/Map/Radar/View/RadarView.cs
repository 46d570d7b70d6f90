using ShooterEngine.GameCore.Game.Common.Map.Radar.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.View
{
    /// <summary>The radar: hidden until shown, with the player's mark anchored at their point on the map, from (0, 0) south-west to (1, 1) north-east.</summary>
    public class RadarView : MonoBehaviour, IView<ERadarLogicUnit>
    {
        [SerializeField] private GameObject _radar;
        [SerializeField] private RectTransform _playerPoint;

        private IBinder<ERadarLogicUnit> _binder;

        public void BinderInitialize(IBinder<ERadarLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(ERadarLogicUnit.Show, someObject => _radar.SetActive(true));
            _binder.AddListenerVector2(ERadarLogicUnit.SetPlayerPoint, point => _playerPoint.anchorMin = _playerPoint.anchorMax = point);
            _radar.SetActive(false);
        }

        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
