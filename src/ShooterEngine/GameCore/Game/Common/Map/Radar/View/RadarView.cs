using ShooterEngine.GameCore.Game.Common.Map.Radar.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.View
{
    public class RadarView : MonoBehaviour, IView<ERadarLogicUnit>
    {
        private IBinder<ERadarLogicUnit> _binder;

        public void BinderInitialize(IBinder<ERadarLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
