/*
 * Turns touches into a floating on-screen joystick that feeds the CrossPlatformInput "Horizontal"
 * and "Vertical" virtual axes, and separately watches raw touches for double taps. Pointer down
 * moves the stick to the finger and brightens it, drag moves the knob within a fixed radius and
 * updates both axes, and pointer up dims it, puts it back at its rest spot and zeroes the axes.
 * The rest positions and original colours are captured once and shared by every later reset.
 * Update reads raw touches apart from the pointer events to toggle a double-tap state and report
 * it through the callback.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

namespace Common
{
    public class StickController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        [SerializeField]
        private RectTransform _stickArea;

        [SerializeField]
        private RectTransform _stickCenter;

        [SerializeField]
        private Image[] _skickGraphics;

        /// <summary>
        /// Largest knob distance from the touch-down point, in the same units as PointerEventData
        /// positions; axis values are divided by it, so they stay within -1..1.
        /// </summary>
        const int MovementRange = 100;
        const string horizontalAxisName = "Horizontal";
        const string verticalAxisName = "Vertical";

        CrossPlatformInputManager.VirtualAxis m_HorizontalVirtualAxis; 
        CrossPlatformInputManager.VirtualAxis m_VerticalVirtualAxis;
        /// <summary>
        /// Toggled on by a double tap and off by the next touch that begins in the area.
        /// </summary>
        bool _isDoubleTapped;
        bool _initStick;
        /// <summary>
        /// Whether the stick is shown active (full alpha) or idle (dimmed); SetStickAreaState uses
        /// it to skip repeated calls.
        /// </summary>
        bool _currentState;
        Vector2 _startPosition;
        Vector3 _stickCenterDefaultPosition;
        Vector3 _stickAreaDefaultPosition;
        /// <summary>
        /// Interactable buttons listed here win over the stick for double-tap detection; this array
        /// must be set before a touch lands in the stick area, since Update iterates it.
        /// </summary>
        Button[] _overlappingButtons;

        private Action<bool> _onDoubleTap;
        RectTransform _rectTransform;
        /// <summary>
        /// Original colours of the stick graphics, captured on the first SetAlpha call so alpha is
        /// always scaled from them and never compounds.
        /// </summary>
        Color[] _colorDefaut;
        public StickController()
        {

        }
        void Awake()
        {
            _rectTransform = (RectTransform)transform;
        }

        void Start()
        {
            // Also called from OnEnable, which runs before Start; the _initStick flag makes the
            // second call a no-op.
            CheckInitStick();
        }

        public void SetOverlappingButtons(Button[] overlappingButtons)
        {
            _overlappingButtons = overlappingButtons;
        }
        
        void OnEnable()
        {
            CheckInitStick();
            // Axes are created and registered on every enable and unregistered on disable, so the
            // names are free for another stick while this one is inactive.
            m_HorizontalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(horizontalAxisName);
            CrossPlatformInputManager.RegisterVirtualAxis(m_HorizontalVirtualAxis);
            m_VerticalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(verticalAxisName);
            CrossPlatformInputManager.RegisterVirtualAxis(m_VerticalVirtualAxis);
        }

        void OnDisable()
        {
            // Zero the axes before unregistering so a held direction does not stay applied after
            // the stick goes away.
            SetStickAreaState(false);
            if (m_HorizontalVirtualAxis != null)
            {
                m_HorizontalVirtualAxis.Update(0);
                CrossPlatformInputManager.UnRegisterVirtualAxis(horizontalAxisName);
            }
                
            if (m_VerticalVirtualAxis != null)
            {
                m_VerticalVirtualAxis.Update(0);
                CrossPlatformInputManager.UnRegisterVirtualAxis(verticalAxisName);
            }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            SetStickAreaState(true);
            // The touch-down point becomes the centre that drag offsets and axis values are
            // measured from.
            _startPosition = eventData.position;
            _stickArea.position = eventData.position;
            _stickCenter.position = eventData.position;
        }
        
        public void OnPointerUp(PointerEventData eventData)
        {
            SetStickAreaState(false);
            // Releasing returns both axes to zero; without this the last drag direction would keep
            // being read.
            m_HorizontalVirtualAxis.Update(0f);
            m_VerticalVirtualAxis.Update(0f);
        }

        void CheckInitStick()
        {
            if(!this._initStick)
            {
                // Rest positions are read before anything moves the stick, so later resets return
                // to the layout-authored spot.
                _stickAreaDefaultPosition = _stickArea.anchoredPosition;
                _stickCenterDefaultPosition = _stickCenter.anchoredPosition;
                // Forces _currentState to differ from false so the next call really runs and dims
                // the stick on first use.
                this._currentState = true;
                SetStickAreaState(false);
                this._initStick = true;
            }
        }

        void SetStickAreaState(bool state)
        {
            if(_currentState != state)
            {
                // Only deactivation moves the graphics; activation leaves positioning to
                // OnPointerDown and OnDrag.
                if (!state)
                {
                    Debug.Log(this._stickAreaDefaultPosition + " " + _stickCenterDefaultPosition);
                    _stickArea.anchoredPosition = this._stickAreaDefaultPosition;
                    _stickCenter.anchoredPosition = this._stickCenterDefaultPosition;
                }
                // Active graphics use their original alpha, idle ones 30% of it.
                SetAlpha(state ? 1f : 0.3f);
                this._currentState = state;
            }
        }

        void SetAlpha(float alpha)
        {
            if(_colorDefaut == null)
            {
                _colorDefaut = new Color[_skickGraphics.Length];
                for(int i =0; i< _skickGraphics.Length; i++)
                {
                    _colorDefaut[i] = _skickGraphics[i].color;
                }
            }
            for(int i= 0; i< _skickGraphics.Length; i++)
            {
                Color c = _colorDefaut[i];
                c.a *= alpha;
                _skickGraphics[i].color = c;
            }
        }
        
        public void OnDrag(PointerEventData eventData)
        {
            SetStickAreaState(true);
            var dragPosition = eventData.position;
            var positionOffset = dragPosition - _startPosition;
            // Offsets beyond MovementRange keep their direction but are cut to length 100: a drag
            // of (120, 160) from the start becomes (60, 80).
            var clampedPosition = Vector2.ClampMagnitude(positionOffset, MovementRange);
            _stickCenter.position = new Vector3(_startPosition.x + clampedPosition.x, _startPosition.y + clampedPosition.y);
            UpdateVirtualAxes(_stickCenter.position);
        }
        
        public void SetOnDoubleTapAction(Action<bool> onDoubleTap)
        {
            this._onDoubleTap = onDoubleTap;
        }

        void UpdateVirtualAxes(Vector2 value)
        {
            // With start (200, 300) and knob at (260, 380), delta is (-60, -80), then (-60, 80)
            // after flipping y, then (-0.6, 0.8) after dividing; horizontal gets 0.6 and vertical
            // 0.8, so right and up are positive.
            var delta = _startPosition - value;
            delta.y = -delta.y;
            delta /= MovementRange;
            m_HorizontalVirtualAxis.Update(-delta.x);
            m_VerticalVirtualAxis.Update(delta.y);
        }

        void Update()
        {
            if (Input.touchCount > 0)
            {
                // Every touch is checked against this control's screen rectangle independently of
                // the pointer events that drive the axes.
                foreach (Touch touch in Input.touches)
                {
                    Rect screenRect = GetScreenCoordinates(_rectTransform);
                    if (screenRect.Contains(touch.position))
                    {
                        // Touches on an interactable overlapping button are ignored here so
                        // tapping that button cannot toggle the double-tap state.
                        if (CheckButtonsOverlap(touch.position))
                            continue;
                        // While the double-tap state is on, the next touch that begins in the area
                        // turns it off and reports false; that touch is not also counted toward a
                        // new double tap.
                        if (_isDoubleTapped && touch.phase == TouchPhase.Began)
                        {
                            _isDoubleTapped = false;
                            _onDoubleTap?.Invoke(false);
                            continue;
                        }
                        // A touch that ends with a tap count of 2 turns the state on and reports
                        // true.
                        if (touch.phase == TouchPhase.Ended && touch.tapCount == 2)
                        {
                            _isDoubleTapped = true;
                            _onDoubleTap?.Invoke(true);
                            continue;
                        }
                    }
                }
            }
        }

        bool CheckButtonsOverlap(Vector2 position)
        {
            foreach (Button button in this._overlappingButtons)
            {
                if (button.IsInteractable())
                {
                    if (GetScreenCoordinates((RectTransform)button.transform).Contains(position))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private Rect GetScreenCoordinates(RectTransform uiElement)
        {
            var worldCorners = new Vector3[4];
            // Corner 0 is bottom-left and corner 2 is top-right, so their difference gives the
            // rectangle's width and height.
            uiElement.GetWorldCorners(worldCorners);
            var result = new Rect(
                worldCorners[0].x,
                worldCorners[0].y,
                worldCorners[2].x - worldCorners[0].x,
                worldCorners[2].y - worldCorners[0].y);
            return result;
        }
    }
}
