/*
 * Loops a two-part attention animation on a UI element while playing. First comes a decaying scale
 * wobble, then a pause, then a color fade from the flash color to the default, then another pause.
 * Play restarts the loop from the beginning. Stop ends it and resets the color and scale.
 * Durations come from the Inspector, limited to 0–25 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class OfferwallPanelAnimation : MonoBehaviour
{
    /// <summary>
    /// E is Euler's number, used as the base of the exponential decay in GetOscillation.
    /// </summary>
    private const float E = 2.7182817f;
    private const float Amplitude = 0.15f;
    private const float Attenuation = 5f;
    private const float OscillationFrequency = 40;
    
    
    [SerializeField] private CanvasRenderer canvasRenderer;
    [SerializeField] private Transform transformScale;
    
    private bool isPlaying = false;
    private Coroutine coroutineAnimation;


    [Header("Color settings")]
    [SerializeField] private Color colorFlash = Color.red;
    [SerializeField] private Color colorDefault = Color.white;

    [Header("Setting the duration")]
    [Range(0, 25)] [SerializeField] private float _timeFlashing = 1f;
    [Range(0, 25)] [SerializeField] private float _timeOscillation = 1.5f;
    [Range(0, 25)] [SerializeField] private float _pauseBetweenAnimation = 2.5f;

    public void Play()
    {
        // Stopping any running loop and its nested animation first keeps two loops from driving
        // the same renderer at once.
        if (coroutineAnimation != null)
        {
            StopAllCoroutines();
        }

        isPlaying = true;
        coroutineAnimation = StartCoroutine(PlayAnimation());
    }

    public void Stop()
    {
        isPlaying = false;
        if (coroutineAnimation != null)
        {
            StopAllCoroutines();
            coroutineAnimation = null;
        }

        canvasRenderer.SetColor(colorDefault);
        transformScale.localScale = Vector3.one;
    }

    private IEnumerator PlayAnimation()
    {
        // A single WaitForSeconds instance is reused for every pause, so a change to
        // _pauseBetweenAnimation during play takes effect only on the next Play.
        WaitForSeconds yieldPause = new WaitForSeconds(_pauseBetweenAnimation);

        while (isPlaying)
        {
            // Yielding a nested coroutine waits for it to finish before the pause starts.
            yield return StartCoroutine(ScaleAnimationCoroutine());
            yield return yieldPause;
            yield return StartCoroutine(ColorAnimationCoroutine());
            yield return yieldPause;
        }
    }

    private IEnumerator ColorAnimationCoroutine()
    {
        float counterTime = 0f;

        while (isPlaying && counterTime < _timeFlashing)
        {
            counterTime += Time.deltaTime;
            // The color moves linearly from colorFlash to colorDefault. Halfway through a 1-second
            // flash it is an even mix of the two.
            canvasRenderer.SetColor(Color.Lerp(colorFlash, colorDefault, counterTime / _timeFlashing));
            yield return null;
        }

        // When the loop ended because Stop cleared isPlaying, the final color is left to Stop.
        if (isPlaying)
        {
            canvasRenderer.SetColor(colorDefault);
        }
    }


    private IEnumerator ScaleAnimationCoroutine()
    {
        float counterTime = 0f;

        while (isPlaying && counterTime < _timeOscillation)
        {
            float startAmplitude = 1;
            counterTime += Time.deltaTime;
            // The scale is 1 plus the decaying oscillation. At t = 0 it is 1 + 0.15 = 1.15.
            float amplitude = startAmplitude + GetOscillation(counterTime);
            transformScale.localScale = Vector3.one * amplitude;

            yield return null;
        }

        if (isPlaying)
        {
            // The wobble has nearly died out by this point, so snapping to 1 hides the small
            // remaining offset.
            transformScale.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Returns 0.15 · e^(−5t) · cos(40t), a cosine with a period of about 2π/40 ≈ 0.157 seconds.
    /// Its envelope falls from 0.15 at t = 0 to about 0.15 · 0.00055 ≈ 0.00008 at t = 1.5.
    /// </summary>
    private float GetOscillation(float value) 
    {
        return Amplitude * Mathf.Pow(E, -value * Attenuation) * Mathf.Cos(OscillationFrequency * value);
    }
}
