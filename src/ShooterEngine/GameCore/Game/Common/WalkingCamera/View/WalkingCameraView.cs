using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.View
{
	/// <summary>Sits on the main camera: takes it off the avatar for the walk, moves and turns it as told, and seats it back where it was when the walk ends.</summary>
	public class WalkingCameraView : MonoBehaviour, IView<EWalkingCameraLogicUnit>
	{
        private IBinder<EWalkingCameraLogicUnit> _binder;
        private Transform _parent;
        private Vector3 _localPosition;
        private Quaternion _localRotation;

        public void BinderInitialize(IBinder<EWalkingCameraLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EWalkingCameraLogicUnit.Begin, someObject => Begin());
            _binder.AddListenerVector3(EWalkingCameraLogicUnit.SetPosition, position => transform.position = position);
            _binder.AddListenerVector3(EWalkingCameraLogicUnit.LookAt, position => transform.LookAt(position));
            _binder.AddListenerObject(EWalkingCameraLogicUnit.End, someObject => End());
        }

        private void Begin()
        {
            _parent = transform.parent;
            _localPosition = transform.localPosition;
            _localRotation = transform.localRotation;
            transform.SetParent(null);
        }

        private void End()
        {
            transform.SetParent(_parent, false);
            transform.localPosition = _localPosition;
            transform.localRotation = _localRotation;
        }
	}
}
