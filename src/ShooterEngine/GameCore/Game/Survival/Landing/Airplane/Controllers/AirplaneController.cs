using System;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Controllers
{
    /// <summary>
    /// Flies the airplane in a straight line from its start point to its finish point. Between a
    /// fifth and nine tenths of the way it is over the jump area: entering it is reported with
    /// true, leaving it with false.
    /// </summary>
    public class AirplaneController : IAirplaneController
    {
        public const float Speed = 50f;
        public const float JumpAreaStart = 0.2f;
        public const float JumpAreaEnd = 0.9f;

        private readonly SpawnPointInfo _start;
        private readonly SpawnPointInfo _finish;
        private readonly IUnityEventMediator _unityEventMediator;
        private readonly AirplaneCameraController _cameraController = new AirplaneCameraController();
        private float _progress;
        private bool _inJumpArea;
        private bool _passedJumpArea;

        public AirplaneController(SpawnPointInfo start, SpawnPointInfo finish, IUnityEventMediator unityEventMediator)
        {
            _start = start;
            _finish = finish;
            _unityEventMediator = unityEventMediator;
            AirplaneCameraController = _cameraController;
            _unityEventMediator.OnUpdate += Fly;
        }

        public Action<bool> OnJumpArea { get; set; }
        public IAirplaneCameraController AirplaneCameraController { get; set; }
        public Vector3 Position => Vector3.Lerp(_start.Position, _finish.Position, _progress);

        private void Fly(float deltaTime)
        {
            var length = Vector3.Distance(_start.Position, _finish.Position);
            _progress = length > 0 ? Mathf.Min(1f, _progress + Speed * deltaTime / length) : 1f;
            _cameraController.Follow(Position);

            if (!_inJumpArea && _progress >= JumpAreaStart)
            {
                _inJumpArea = true;
                OnJumpArea?.Invoke(true);
            }

            if (!_passedJumpArea && _progress >= JumpAreaEnd)
            {
                _passedJumpArea = true;
                OnJumpArea?.Invoke(false);
            }
        }

        /// <summary>Where a jumper leaves the airplane: its current position, facing the way it flies.</summary>
        public SpawnPointInfo GetJumpPoint()
        {
            return new SpawnPointInfo
            {
                Position = Position,
                Rotation = Quaternion.LookRotation(_finish.Position - _start.Position),
                Id = "JumpPoint"
            };
        }

        public void Dispose()
        {
            _unityEventMediator.OnUpdate -= Fly;
            OnJumpArea = null;
        }
    }
}
