using ShooterEngine.GameCore.Game.Common.KillCamera.Enum;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.View
{
    public class KillCameraView : MonoBehaviour, IView<EKillCameraLogicUnit>
    {
        private IBinder<EKillCameraLogicUnit> _binder;

        public void BinderInitialize(IBinder<EKillCameraLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
