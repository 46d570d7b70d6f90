/*
 * Each call works on the avatar GameObject and the character model together: positions are read
 * from the model, changed on the transform and written back, so the model holds the position
 * between frames. The jump advances only inside InputMoveAxis, so it needs a move call every frame
 * to rise and land.
 */
using System.Linq;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Controllers
{
    /// <summary>
    /// Moves, turns, shows and hides one character's avatar object. Movement is in the avatar's own
    /// facing, scaled by the model's speed factor, and the model keeps the resulting position. A jump
    /// lifts the avatar and brings it down again over the next moves.
    /// </summary>
    public class AvatarController : IAvatarController
    {
        /// <summary>
        /// Units per second at MoveSpeedFactor 1: axis (0,1), factor 1 and deltaTime 0.02 move 5 *
        /// 0.02 = 0.1 units forward.
        /// </summary>
        public const float WalkSpeed = 5f;
        public const float JumpHeight = 1f;
        /// <summary>
        /// Seconds from takeoff to landing; JumpHeight is the peak, reached halfway.
        /// </summary>
        public const float JumpTime = 0.6f;

        private readonly GameObject _view;
        private readonly ICharacterModel _model;
        private float _flashingEndTime;
        private float _jumpTimeLeft;
        private float _jumpGroundHeight;

        public AvatarController(GameObject view, ICharacterModel model)
        {
            _view = view;
            _model = model;
        }

        /// <summary>
        /// SetFlashing(2) at Time.time 10 keeps this true until 12; nothing here changes renderers.
        /// </summary>
        public bool IsFlashing => Time.time < _flashingEndTime;

        public void InputMoveAxis(Vector2 moveAxis)
        {
            _model.SetMoveDirection(moveAxis);
            var transform = _view.transform;
            // Snaps the view to the model first, so any move made to the transform by other code
            // since the last call is overwritten.
            transform.position = _model.Position;
            var step = (transform.right * moveAxis.x + transform.forward * moveAxis.y) * (WalkSpeed * _model.MoveSpeedFactor * Time.deltaTime);
            transform.position += step;
            if (_jumpTimeLeft > 0f)
            {
                _jumpTimeLeft = Mathf.Max(0f, _jumpTimeLeft - Time.deltaTime);
                var progress = 1f - _jumpTimeLeft / JumpTime;
                // Height is 4*H*p*(1-p): 0 at p=0 and p=1, and 1 = JumpHeight at p=0.5 (0.3 s
                // left); y is set outright, replacing the step's vertical part.
                transform.position = new Vector3(transform.position.x, _jumpGroundHeight + 4f * JumpHeight * progress * (1f - progress), transform.position.z);
            }
            _model.SetPosition(transform.position, false);
        }

        /// <summary>Starts a jump unless one is under way.</summary>
        public void Jump()
        {
            if (_jumpTimeLeft > 0f)
                return;
            _jumpTimeLeft = JumpTime;
            // Ground height is read from the model at takeoff, and landing returns to it.
            _jumpGroundHeight = _model.Position.y;
        }

        public void SetCollisionState(bool state)
        {
            // Also covers colliders on the root object; inactive children are skipped by
            // GetComponentsInChildren.
            foreach (var collider in _view.GetComponentsInChildren<Collider>())
                collider.enabled = state;

            var body = _view.GetComponent<Rigidbody>();
            if (body != null)
                body.isKinematic = !state;
        }

        public void SetFlashing(float time)
        {
            _flashingEndTime = Time.time + time;
        }

        public void SetRotation(Vector3 eulerAngles)
        {
            // Position is synced from the model as well as the rotation.
            _view.transform.position = _model.Position;
            _view.transform.eulerAngles = eulerAngles;
        }

        public void SetVisible(bool visible)
        {
            foreach (var renderer in _view.GetComponentsInChildren<Renderer>())
                renderer.enabled = visible;
        }

        public void SetWalkAudioState(bool state)
        {
            // Only the first AudioSource found is played or stopped; with none, nothing happens.
            var audio = _view.GetComponentsInChildren<AudioSource>().FirstOrDefault();
            if (audio == null)
                return;

            if (state)
                audio.Play();
            else
                audio.Stop();
        }

        public void Dispose()
        {
            // Destroy removes the object at the end of the frame; this controller must not be used
            // afterwards.
            Object.Destroy(_view);
        }
    }
}
