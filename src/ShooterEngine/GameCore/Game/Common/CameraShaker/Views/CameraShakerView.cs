/*
 * Scene side of the camera shaker: it keeps the binder it is given and registers no listeners,
 * since ECameraShakerLogicUnit has no values.
 */
using ShooterEngine.GameCore.Game.Common.CameraShaker.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.CameraShaker.Views
{
	public class CameraShakerView : MonoBehaviour, IView<ECameraShakerLogicUnit>
	{
        private IBinder<ECameraShakerLogicUnit> _binder;

        public void BinderInitialize(IBinder<ECameraShakerLogicUnit> binder)
        {
            _binder = binder;
        }

	}
}
