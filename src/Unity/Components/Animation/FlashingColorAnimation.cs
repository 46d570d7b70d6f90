using System.Collections;
using UnityEngine;

namespace Unity.Components.Animation
{
    /// <summary>
    /// Loops a colour flash on a UI element while playing: the colour fades from the flash colour to
    /// the default, then pauses. Stop ends the loop and restores the default colour.
    /// </summary>
    public class FlashingColorAnimation : MonoBehaviour
    {
        [SerializeField] private CanvasRenderer _canvasRenderer;
        [SerializeField] private Color _colorFlash = Color.red;
        [SerializeField] private Color _colorDefault = Color.white;
        [Range(0, 25)] [SerializeField] private float _timeFlashing = 1f;
        [Range(0, 25)] [SerializeField] private float _pauseBetweenAnimation = 2.5f;

        private Coroutine _animation;

        internal void Play()
        {
            if (_animation != null)
                StopCoroutine(_animation);
            _animation = StartCoroutine(Animate());
        }

        internal void Stop()
        {
            if (_animation != null)
            {
                StopCoroutine(_animation);
                _animation = null;
            }
            _canvasRenderer.SetColor(_colorDefault);
        }

        private IEnumerator Animate()
        {
            var pause = new WaitForSeconds(_pauseBetweenAnimation);
            while (true)
            {
                for (float time = 0f; time < _timeFlashing; time += Time.deltaTime)
                {
                    _canvasRenderer.SetColor(Color.Lerp(_colorFlash, _colorDefault, time / _timeFlashing));
                    yield return null;
                }
                _canvasRenderer.SetColor(_colorDefault);
                yield return pause;
            }
        }
    }
}
