/*
 * Checks that a hit shows the red overlay at full alpha and that frame updates fade it out
 * completely within half a second.
 */
using Engine.LBV.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Views;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

using static Example.Host;
using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class HittingScreenTests
    {
        [Fact]
        public void HitFlashesTheRedOverlayAndItFadesWithinHalfASecond()
        {
            var view = new GameObject("HittingScreen").AddComponent<HittingScreenControllerView>();
            var image = new GameObject("Overlay").AddComponent<Image>();
            SetField(view, "_hittingScreenImage", image);
            var hitting = new HittingScreenController();
            hitting.Bind(view);

            hitting.Hit();
            Assert.Equal(1f, image.canvasRenderer.GetAlpha());
            Assert.True(image.color.r > 0.9f && image.color.a > 0f);

            // After 0.1 s the alpha has dropped to about half.
            MonoBehaviour.RunFrame(0.1f);
            Assert.InRange(image.canvasRenderer.GetAlpha(), 0.4f, 0.6f);
            // Four more 0.1 s frames make 0.5 s in all, by which point the color's alpha is 0.
            for (int i = 0; i < 4; i++)
                MonoBehaviour.RunFrame(0.1f);
            Assert.Equal(0f, image.color.a);
            Object.Destroy(view.gameObject);
        }
    }
}
