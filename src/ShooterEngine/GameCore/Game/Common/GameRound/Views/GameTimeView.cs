/*
 * Draws the timer text, plus an overlay copy once the animation level is above zero. While the
 * level is above zero, each SetText call starts a one-second animation that fades the colour from
 * the highlight back toward the default and grows the overlay while its alpha falls. At level 2
 * and above the main text also shakes. Start captures the rest scale and position that the
 * animation returns to, and OnEnable sets the overlay renderer's alpha to zero until an animation
 * runs.
 */
namespace ShooterEngine.GameCore.Game.Common.GameRound.Views
{
    using UnityEngine;
    using UnityEngine.UI;

    using System.Collections;

    public class GameTimeView : MonoBehaviour
    {

        [SerializeField] private Text _timerText;
        [SerializeField] private Text _timerTextAnim;

        [Header("Animation settings")]
        [SerializeField] private Color _colorDefault=Color.white;
        [SerializeField] private Color _colorAnim = Color.red;
        [SerializeField, Range(0f, 5f)] private float _animateScale = 1.5f;
        [SerializeField, Range(0f, 15f)] private float maxVibrationAmplitude = 3f;
        private const float DurationTimeAnimation = 1f;
        private bool _animationState;
        private bool _vibrationState;

        private Vector3 _localPosition;
        private Vector3 _scaleTextDefault;
        private Vector3 _scaleTextAnim;



        public void SetAnimationLevel(int level)
        {
            // Level 0 turns all effects off, level 1 turns on colour, fade and scale, and level 2
            // or higher adds shaking.
            _animationState = level > 0;
            _vibrationState = level > 1;
            bool state = _animationState;
            _timerTextAnim.enabled = state;
            if (state) {
                _timerTextAnim.text = _timerText.text;
            }
        }

        public void SetText(int minutes, int secundes)
        {
            _timerText.text = $"{minutes}:{secundes:00}";

            // StartCoroutine needs an active object, hence the activeInHierarchy check. Each call
            // starts a new coroutine; with one call per second and a one-second animation, they
            // overlap only briefly.
            if (_animationState  &&  gameObject.activeInHierarchy)
            {
                _timerTextAnim.text = _timerText.text;
                StartCoroutine( TextAnimator(DurationTimeAnimation));
            }
        }

        private void Start()
        {
            _scaleTextDefault = Vector3.one;
            _scaleTextAnim = Vector3.one * _animateScale;
            _localPosition = _timerText.transform.localPosition;
        }

        private void OnEnable()
        {
            _timerTextAnim.canvasRenderer.SetAlpha(0f);
        }

        private IEnumerator TextAnimator(float duration)
        {
            // Starting one frame's delta below zero makes the first pass use x = 0.
            float counterTime = -Time.deltaTime;
            // The loop also ends early when the level drops to 0, and the position is still reset
            // afterwards.
            while (_animationState && (counterTime += Time.deltaTime) < duration)
            {
                // Example at x = 0.5 with scale 1.5: the colour is halfway to the default, the
                // overlay alpha is 0.25, and the overlay scale is 1.25.
                float x = counterTime / duration;
                float y = 1 - x;
                Color currentColor = Color.Lerp(_colorAnim, _colorDefault, x);
                _timerText.color = currentColor;
                _timerTextAnim.canvasRenderer.SetColor(currentColor);
                _timerTextAnim.canvasRenderer.SetAlpha(y* y);
                _timerTextAnim.transform.localScale = Vector3.Lerp(_scaleTextDefault, _scaleTextAnim, x);
                if (_vibrationState)
                {
                    _timerText.transform.localPosition = GetShiftLocalPosition(y);
                }

                yield return null;
            }

            // Puts the main text back at the position captured in Start, undoing any shake, and
            // back to the default colour when the level dropped to 0 mid-animation.
            _timerText.transform.localPosition = _localPosition;
            if (!_animationState)
            {
                _timerText.color = _colorDefault;
            }
        }

        private Vector3 GetShiftLocalPosition(float interpolator)
        {
            // The shake range shrinks linearly as the animation runs. With amplitude 3 the offset
            // is up to ±3 at the start, ±1.5 midway and 0 at the end.
            float amplitude = maxVibrationAmplitude * interpolator;
            return new Vector3(_localPosition.x + Random.Range(-amplitude, amplitude), _localPosition.y + Random.Range(-amplitude, amplitude), _localPosition.z);
        }


    }
}
