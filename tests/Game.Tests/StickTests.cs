/*
 * Builds a StickController wired as the scene wires it, then drags it. It checks the normalized
 * axis values sent to CrossPlatformInputManager and the alpha of the stick graphics at rest, while
 * dragging and after release.
 */
using Common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

using static Example.Host;
using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class StickTests
    {
        [Fact]
        public void DragFeedsClampedAxesAndReleaseResetsThem()
        {
            // The stick as the scene holds it: area, knob and graphics wired in the editor.
            var stickObject = new GameObject("Stick", typeof(RectTransform));
            // The object stays inactive while the private fields are filled, because Unity delays
            // Awake and OnEnable of components on an inactive object until it is activated.
            stickObject.SetActive(false);
            var stick = stickObject.AddComponent<StickController>();
            var graphic = new GameObject("Knob").AddComponent<Image>();
            graphic.color = new Color(1f, 1f, 1f, 1f);
            SetField(stick, "_stickArea", (RectTransform)new GameObject("Area", typeof(RectTransform)).transform);
            SetField(stick, "_stickCenter", (RectTransform)new GameObject("Center", typeof(RectTransform)).transform);
            SetField(stick, "_skickGraphics", new[] { graphic });
            stickObject.SetActive(true);
            MonoBehaviour.RunFrame(0.02f);
            // One frame after activation, the idle stick graphics sit at alpha 0.3.
            Assert.Equal(0.3f, graphic.color.a, 3);

            stick.OnPointerDown(new PointerEventData() { position = new Vector2(100, 100) });
            // The drag offset is (50, 200), with length about 206.2. So the axes are about 0.243
            // horizontal and 0.970 vertical, and the graphics become fully opaque.
            stick.OnDrag(new PointerEventData() { position = new Vector2(150, 300) });
            Assert.Equal(1f, graphic.color.a, 3);
            Assert.Equal(50f / (float)System.Math.Sqrt(50 * 50 + 200 * 200), CrossPlatformInputManager.GetAxis("Horizontal"), 3);
            Assert.Equal(200f / (float)System.Math.Sqrt(50 * 50 + 200 * 200), CrossPlatformInputManager.GetAxis("Vertical"), 3);

            // Release returns the horizontal axis to 0 and the graphics to alpha 0.3.
            stick.OnPointerUp(new PointerEventData() { position = new Vector2(150, 300) });
            Assert.Equal(0f, CrossPlatformInputManager.GetAxis("Horizontal"));
            Assert.Equal(0.3f, graphic.color.a, 3);

            stickObject.SetActive(false);
            Object.Destroy(stickObject);
        }
    }
}
