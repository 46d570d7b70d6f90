using ShooterEngine.GameCore.Game.Common.FollowingCamera.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Views
{
	public class FollowingCameraView : MonoBehaviour, IView<EFollowingCamera>
	{
        private IBinder<EFollowingCamera> _binder;

        public void BinderInitialize(IBinder<EFollowingCamera> binder)
        {
            _binder = binder;
        }

	}
}
