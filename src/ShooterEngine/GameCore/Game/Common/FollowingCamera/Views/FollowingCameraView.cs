using ShooterEngine.GameCore.Game.Common.FollowingCamera.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Views
{
	/// <summary>Sits on the main camera and turns it towards the point it is given.</summary>
	public class FollowingCameraView : MonoBehaviour, IView<EFollowingCamera>
	{
        private IBinder<EFollowingCamera> _binder;

        public void BinderInitialize(IBinder<EFollowingCamera> binder)
        {
            _binder = binder;
            _binder.AddListenerVector3(EFollowingCamera.LookAt, position => transform.LookAt(position));
        }

	}
}
