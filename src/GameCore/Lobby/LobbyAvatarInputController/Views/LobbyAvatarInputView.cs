/*
 * Turns pointer input over two screen rectangles into motion of the current lobby model, and
 * drives all motion from per-frame state in Update. Dragging inside the rotation area turns the
 * model, and a release there makes it jump. Holding inside the shot area but outside the rotation
 * area fires at the weapon's cooldown, with shot and jump requests sent through the binder. After
 * five seconds with nothing else running, the model turns to a random yaw, fires a burst, turns
 * back and starts waiting again. Pointer handlers need SetDependencies, and motion needs a model
 * set through the binder.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.LobbyAvatarInputController.Enums;
using ShooterEngine.General.UiUtility;

namespace GameCore.Lobby.LobbyAvatarInputController.Views
{
    public class LobbyAvatarInputView : MonoBehaviour, 
        IView<ELobbyAvatarInputLogicUnit>,
        IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerUpHandler
    {
        private const float DragRotationSpeed = 0.5f; // x0.5 to make it easier to control the rotation
            
        private const float ReturningBackSpeed = 1.5f;
        private const float MinDeltaToStopRotation = 1.5f;
        
        /// <summary>
        /// Seconds from one jump until the next may start; the jump itself lasts two JumpHalfTime,
        /// 0.6 s, leaving 0.4 s on the ground.
        /// </summary>
        private const float JumpDelay = 1f;
        private const float JumpHalfTime = 0.3f;
        private const float JumpUpperPositionCoefficient = 0.75f;

        /// <summary>
        /// Seconds of inactivity before the idle sequence starts, and the lerp speed used for both
        /// idle turns.
        /// </summary>
        private const float IdleTimerValue = 5f;
        private const float IdleReturnBackSpeed = 5f;
        private const int IdleShotsCount = 5;
        
        /// <summary>
        /// Yaw offset range in degrees for the idle turn; the integer Random.Range excludes the
        /// maximum, so offsets run from -120 to 89.
        /// </summary>
        private const int IdleMoveMinAngle = -120;
        private const int IdleMoveMaxAngle = 90;
        
        private GameObject _currentModelObject;
        private float _currentModelWeaponCooldown;
        
        private bool _isReturningBack;
        private bool _isDragging;
        
        private bool _isJumping;
        private bool _isShooting;
        
        private bool _isIdleMoving;
        private bool _isIdleReturningBack;
        
        private Vector3 _lowerPosition;
        private Vector3 _upperPosition;
        
        private float _jumpTimer;
        private float _shotTimer;
        
        private float _lerpCoefficient;
        
        private float? _jumpDelayTimer;
        private float? _shotDelayTimer;
        
        private float? _idleTimer;
        private float? _idleShotTimer;
        
        private float _shotDelayTimerMaxValue;
        private int _currentIdleShotsCount;
        
        /// <summary>
        /// The pose each rotation lerp starts from; it is refreshed from the transform wherever the
        /// model was moved by other means, as in OnEndDrag and at the idle start.
        /// </summary>
        private Quaternion _currentRotation;
        private Quaternion _zeroRotation;
        private Quaternion _targetIdleRotation;
        
        /// <summary>
        /// Drag and tap-to-jump use this rectangle; a press fires only when it is inside
        /// _areaForShot and outside this one.
        /// </summary>
        [SerializeField] 
        private RectTransform _areaForRotationAndJump;
        
        [SerializeField] 
        private RectTransform _areaForShot;

        private IUiUtility _uiUtility;
        
        private IBinder<ELobbyAvatarInputLogicUnit> _binder;
        
        public void BinderInitialize(IBinder<ELobbyAvatarInputLogicUnit> binder)
        {
            _binder = binder;
            
            _binder.AddListenerObject(ELobbyAvatarInputLogicUnit.SetCurrentSkinModel, SetCurrentSkinModel);
            _binder.AddListenerObject(ELobbyAvatarInputLogicUnit.SetCurrentSkinWeaponCooldown, SetCurrentSkinWeaponCooldown);
        }

        public void SetDependencies(IUiUtility uiUtility)
        {
            _uiUtility = uiUtility;
        }
        
        /// <summary>
        /// Zeroes the model's local rotation and takes that as the rest pose, and records the world
        /// position as the jump's ground point, with the top 0.75 units above it.
        /// </summary>
        private void SetCurrentSkinModel(object someObject)
        {
            _currentModelObject = (GameObject)someObject;
            _currentModelObject.transform.localRotation = Quaternion.Euler(Vector3.zero);

            _currentRotation = _currentModelObject.transform.localRotation;
            _zeroRotation = _currentModelObject.transform.localRotation;
            
            _lowerPosition = _currentModelObject.transform.position;
            _upperPosition = _lowerPosition + Vector3.up * JumpUpperPositionCoefficient;

            ResetStateValues();
        }
        
        /// <summary>
        /// One value serves as the interval between held shots and as the delay after release
        /// before a new press fires at once.
        /// </summary>
        private void SetCurrentSkinWeaponCooldown(object someObject)
        {
            float weaponCooldown = (float)someObject;
            
            _currentModelWeaponCooldown = weaponCooldown;
            _shotDelayTimerMaxValue = weaponCooldown;
        }
        
        private void Awake()
        {
            ResetStateValues();
        }

        private void ResetStateValues()
        {
            _isReturningBack = false;
            _isDragging = false;
            
            _isJumping = false;
            _isShooting = false;
            
            ResetIdleState();
        }

        private void ResetIdleState()
        {
            _isIdleMoving = false;
            _isIdleReturningBack = false;
            
            _idleTimer = null;
            _idleShotTimer = null;
        }
        
        public void OnPointerDown(PointerEventData eventData)
        {
            // The first flag is true outside the rotation area and the second inside the shot
            // area; both must hold for a press to start shooting.
            bool isCoordsInShootingArea = _uiUtility
                .GetScreenCoordinates(_areaForRotationAndJump)
                .Contains(eventData.position) == false;
            bool isCoordsInStartShootingArea = _uiUtility
                .GetScreenCoordinates(_areaForShot)
                .Contains(eventData.position);
            bool isPointerDownInIdleState = isCoordsInShootingArea && isCoordsInStartShootingArea;
            
            if (!_isDragging && isPointerDownInIdleState)
            {
                ResetIdleState();

                _isReturningBack = true;
                _isShooting = true;
                
                // While the post-release delay is counting, no shot fires now; ShotState fires
                // once the leftover _shotTimer runs out, so quick taps cannot beat the weapon's
                // cooldown.
                if (!_shotDelayTimer.HasValue)
                {
                    _binder.InvokeEvent(ELobbyAvatarInputLogicUnit.ShotFromView);
                    _shotTimer = _currentModelWeaponCooldown;
                }
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            ResetIdleState();
            
            _isReturningBack = true;
            _isShooting = false;

            if (!_shotDelayTimer.HasValue)
            {
                _shotDelayTimer = _shotDelayTimerMaxValue;
            }
            
            bool isPointerUpInIdleState = _uiUtility
                .GetScreenCoordinates(_areaForRotationAndJump)
                .Contains(eventData.position);

            // Unity's input module sends pointer-up before end-drag, so releasing a drag still
            // sees _isDragging true and does not jump.
            if (!_isDragging && !_isJumping && !_jumpDelayTimer.HasValue && isPointerUpInIdleState)
            {
                _binder.InvokeEvent(ELobbyAvatarInputLogicUnit.JumpFromView);
                
                _jumpDelayTimer = JumpDelay;
                _jumpTimer = -JumpHalfTime; // смещение таймера для фальш-задержки
                _isJumping = true;
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (_uiUtility.GetScreenCoordinates(_areaForRotationAndJump).Contains(eventData.position))
            {
                ResetIdleState();
                
                _isReturningBack = false;
                _isDragging = true;
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (_isDragging)
            {
                // Negated horizontal delta at half speed: a 100-pixel drag to the right turns the
                // model by -50 degrees about its own up axis.
                float deltaRotationY = -eventData.delta.x * DragRotationSpeed;
                
                _currentModelObject.transform.rotation *= Quaternion.Euler(0, deltaRotationY, 0);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            _isDragging = false;
            _isReturningBack = true;
            // Capturing the dragged pose lets ReturnBackState ease from where the drag left the
            // model.
            _currentRotation = _currentModelObject.transform.localRotation;
        }

        /// <summary>
        /// Each state runs on its own while its flag or timer is set; the idle steps come last, and
        /// CheckIdleAnimationTimer pauses while any flag above is still set.
        /// </summary>
        private void Update()
        {
            if (_isReturningBack)
            {
                ReturnBackState();
            }
            
            if (_isJumping)
            {
                JumpState();
            }
            
            if (_jumpDelayTimer.HasValue)
            {
                JumpDelayTimerState();
            }

            if (_isShooting)
            {
                ShotState();
            }
            
            if (_shotDelayTimer.HasValue)
            {
                ShotDelayTimerState();
            }
            
            // below are the idle logic fragments that run only when the model does not have any action to perform
                
            CheckIdleAnimationTimer();

            if (_isIdleMoving)
            {
                IdleMovingState();
            }

            if (_idleShotTimer.HasValue)
            {
                IdleShotState();
            }

            if (_isIdleReturningBack)
            {
                IdleReturnBackState();
            }
        }

        private void ReturnBackState()
        {
            // Lerp with t = deltaTime * 1.5 covers that fraction of the remaining turn each frame,
            // about 2.5 percent at 60 frames per second. The turn eases out and stops once
            // AlmostEquals accepts the 1.5 tolerance, without snapping exactly to zero.
            _currentRotation = Quaternion.Lerp(_currentRotation, _zeroRotation, Time.deltaTime * ReturningBackSpeed);
            _currentModelObject.transform.localRotation = _currentRotation;
            
            if (_currentRotation.AlmostEquals(_zeroRotation, MinDeltaToStopRotation))
            {
                _isReturningBack = false;
            }
        }
        
        private void JumpState()
        {
            _jumpTimer += Time.deltaTime;
            // The timer starts at -JumpHalfTime, so the squared coefficient runs 1, then 0, then
            // 1. At -0.3 the model is on the ground, at 0 at the top and at 0.3 back down, over
            // 0.6 s. Vector3.Lerp clamps the coefficient, so the last frame's overshoot still
            // lands on the ground point.
            _lerpCoefficient = _jumpTimer / JumpHalfTime;

            _currentModelObject.transform.position = Vector3.Lerp(_upperPosition, _lowerPosition, _lerpCoefficient * _lerpCoefficient);
            
            if (_jumpTimer >= JumpHalfTime)
            {
                _isJumping = false;
            }
        }

        private void JumpDelayTimerState()
        {
            _jumpDelayTimer -= Time.deltaTime;
            
            if (_jumpDelayTimer <= 0f)
            {
                _jumpDelayTimer = null;
            }
        }
        
        private void ShotState()
        {
            // With a 0.15 s cooldown, one second of holding gives the immediate shot from
            // OnPointerDown plus about six more here.
            _shotTimer -= Time.deltaTime;
            
            if (_shotTimer <= 0f)
            {
                _binder.InvokeEvent(ELobbyAvatarInputLogicUnit.ShotFromView);
                _shotTimer = _currentModelWeaponCooldown;
            }
        }
        
        private void ShotDelayTimerState()
        {
            _shotDelayTimer -= Time.deltaTime;
            
            if (_shotDelayTimer <= 0f)
            {
                _shotDelayTimer = null;
            }
        }
        
        #region IDLE STATES

        /// <summary>
        /// A null timer is armed to five seconds and the method returns, so every ResetIdleState
        /// from input restarts the full wait; the countdown only pauses while any activity flag is
        /// set.
        /// </summary>
        private void CheckIdleAnimationTimer()
        {
            if (!_idleTimer.HasValue)
            {
                _idleTimer = IdleTimerValue;
            
                return;
            }
            
            if (_isReturningBack 
                || _isJumping 
                || _isShooting 
                || _isDragging 
                || _isIdleMoving
                || _idleShotTimer.HasValue
                || _isIdleReturningBack)
            {
                return;
            }
            
            _idleTimer -= Time.deltaTime;

            if (_idleTimer <= 0f)
            {
                _currentRotation = _currentModelObject.transform.localRotation;

                _targetIdleRotation = Quaternion.Euler(
                    _currentModelObject.transform.localEulerAngles.x,
                    _currentModelObject.transform.localEulerAngles.y + UnityEngine.Random.Range(IdleMoveMinAngle, IdleMoveMaxAngle),
                    _currentModelObject.transform.localEulerAngles.z
                );

                // With the timer null, the next wait is armed only after the whole idle sequence
                // ends and every flag is clear.
                _idleTimer = null;
                _isIdleMoving = true;
            }
        }
        
        private void IdleMovingState()
        {
            _currentRotation = Quaternion.Lerp(_currentRotation, _targetIdleRotation, Time.deltaTime * IdleReturnBackSpeed);
            _currentModelObject.transform.localRotation = _currentRotation;

            if (_currentRotation.AlmostEquals(_targetIdleRotation, MinDeltaToStopRotation))
            {
                // Reaching the target fires one shot at once and starts a burst of five more,
                // spaced by the weapon cooldown.
                _idleShotTimer = _currentModelWeaponCooldown;
                _currentIdleShotsCount = IdleShotsCount;
                _binder.InvokeEvent(ELobbyAvatarInputLogicUnit.ShotFromView);
                
                _isIdleMoving = false;
            }
        }
        
        private void IdleShotState()
        {
            _idleShotTimer -= Time.deltaTime;
            
            if (_idleShotTimer <= 0f)
            {
                _binder.InvokeEvent(ELobbyAvatarInputLogicUnit.ShotFromView);
                _currentIdleShotsCount--;
                
                _idleShotTimer = _currentModelWeaponCooldown;
                
                // Counting down from five, the fifth timed shot brings the count to zero, so a
                // burst is six shots in total before the turn back.
                if (_currentIdleShotsCount <= 0)
                {
                    _idleShotTimer = null;
                    _isIdleReturningBack = true;
                }
            }
        }
        
        private void IdleReturnBackState()
        {
            _currentRotation = Quaternion.Lerp(_currentRotation, _zeroRotation, Time.deltaTime * IdleReturnBackSpeed);
            _currentModelObject.transform.localRotation = _currentRotation;
            
            if (_currentRotation.AlmostEquals(_zeroRotation, MinDeltaToStopRotation))
            {
                // Once back, all idle flags are clear and _idleTimer is null, so the next
                // CheckIdleAnimationTimer re-arms the five-second wait.
                _isIdleReturningBack = false;
            }
        }
        
        #endregion
        
        #region DISPOSABLES
        
        /// <summary>
        /// Disposes the binder shared with the controller; the null check covers a view destroyed
        /// before BinderInitialize ran.
        /// </summary>
        public void OnDestroy()
        {
            _binder?.Dispose();
        }
        
        #endregion
    }
}
