using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.View
{
	public class WalkingCameraView : MonoBehaviour, IView<EWalkingCameraLogicUnit>
	{
        private IBinder<EWalkingCameraLogicUnit> _binder;

        public void BinderInitialize(IBinder<EWalkingCameraLogicUnit> binder)
        {
            _binder = binder;
        }

	}
}
