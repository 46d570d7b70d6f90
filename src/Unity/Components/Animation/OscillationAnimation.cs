/*
 * Play stops any loop it started before and restarts from t = 0, and Stop cancels the loop; both
 * work through the one stored coroutine handle.
 */
using System.Collections;
using UnityEngine;

namespace Unity.Components.Animation
{
    /// <summary>
    /// Loops a decaying scale wobble on a UI element while playing, with a pause after each wobble.
    /// Stop ends the loop and restores the normal scale.
    /// </summary>
    public class OscillationAnimation : MonoBehaviour
    {
        private const float E = 2.7182817f;
        private const float Amplitude = 0.15f;
        private const float Attenuation = 5f;
        private const float OscillationFrequency = 40;

        [SerializeField] private Transform _transformScale;
        [Range(0, 25)] [SerializeField] private float _timeOscillation = 1.5f;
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
            _transformScale.localScale = Vector3.one;
        }

        private IEnumerator Animate()
        {
            var pause = new WaitForSeconds(_pauseBetweenAnimation);
            while (true)
            {
                for (float time = 0f; time < _timeOscillation; time += Time.deltaTime)
                {
                    // The offset is 0.15·e^(−5t)·cos(40t). At t = 0 the scale is 1.15, and by t =
                    // 0.5 the envelope has fallen to 0.15·e^−2.5 ≈ 0.012. Each swing lasts 2π/40 ≈
                    // 0.16 s, so the default 1.5 s holds about nine and a half swings.
                    float oscillation = Amplitude * Mathf.Pow(E, -time * Attenuation) * Mathf.Cos(OscillationFrequency * time);
                    _transformScale.localScale = Vector3.one * (1f + oscillation);
                    yield return null;
                }
                // Resets the scale to exactly 1, because the last frame inside the loop can leave
                // a small offset.
                _transformScale.localScale = Vector3.one;
                yield return pause;
            }
        }
    }
}
