using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Views
{
    public class FullScreenMapView : MonoBehaviour, IView<EFullScreenMapLogicUnit>
    {
        private IBinder<EFullScreenMapLogicUnit> _binder;

        public void BinderInitialize(IBinder<EFullScreenMapLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
