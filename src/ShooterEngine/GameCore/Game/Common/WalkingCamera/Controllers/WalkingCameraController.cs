/*
 * Walk stores the points and the finish callback, tells the view to begin, and takes a first step.
 * Each CustomUpdate then moves the position toward the next point and sends it to the view. A
 * non-null _onFinish marks a walk in progress; when it is null, updates do nothing.
 */
using System;
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    /// <summary>Walks the main camera from point to point at a steady speed, facing the point it walks to; at the last point it gives the camera back and calls the finish callback. With no points it finishes at once.</summary>
    public class WalkingCameraController : IWalkingCamera
    {
        public const float Speed = 40f;

        private IBinder<EWalkingCameraLogicUnit> _binder;
        private IList<SpawnPointInfo> _points;
        private int _nextPoint;
        private Vector3 _position;
        private Action _onFinish;

        public void BinderInitialize(IBinder<EWalkingCameraLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Walk(IList<SpawnPointInfo> points, Action onFinish)
        {
            if (points.Count == 0)
            {
                onFinish();
                return;
            }

            _points = points;
            _nextPoint = 0;
            _position = points[0].Position;
            _onFinish = onFinish;
            _binder.InvokeEvent(EWalkingCameraLogicUnit.Begin);
            // At zero time the step is zero and the camera already sits on point 0, so this call
            // aims it at point 1, or ends a walk that has only one point.
            CustomUpdate(0);
        }

        public void CustomUpdate(float deltaTime)
        {
            if (_onFinish == null)
                return;

            var target = _points[_nextPoint].Position;
            var step = Speed * deltaTime;
            var distance = Vector3.Distance(_position, target);
            // Lerping by step/distance moves exactly step units: at speed 40 and 0.05 s per
            // update, a point 10 units away is reached on the fifth update.
            _position = distance <= step ? target : Vector3.Lerp(_position, target, step / distance);
            _binder.InvokeEvent(EWalkingCameraLogicUnit.SetPosition, _position);
            if (distance > step)
                return;

            if (++_nextPoint < _points.Count)
            {
                _binder.InvokeEvent(EWalkingCameraLogicUnit.LookAt, _points[_nextPoint].Position);
                return;
            }

            _binder.InvokeEvent(EWalkingCameraLogicUnit.End);
            var onFinish = _onFinish;
            // Cleared before the call, so a Walk started inside the callback keeps its new state.
            _onFinish = null;
            onFinish();
        }
    }
}
