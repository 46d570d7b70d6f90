/*
 * Runs a fast fade on a ScreenFadeController registered with a UnityAPI event mediator. It checks
 * frame by frame when the cover alpha rises, when the callback runs and when the cover lifts.
 */
using Engine.Extensions.Unity.UnityApi.Controllers;
using Engine.LBV.Controllers;
using ShooterEngine.General.ScreenFade.Controllers;
using ShooterEngine.General.ScreenFade.Views;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ScreenFadeTests
    {
        [Fact]
        public void CallbackRunsOnceWhenTheScreenIsCoveredAndCoverLiftsAfterwards()
        {
            var mediator = new GameObject("UnityAPI").AddComponent<UnityAPI>().CreateEventMediator();
            var view = new GameObject("ScreenFade").AddComponent<ScreenFadeView>();
            view.Cover = view.gameObject.AddComponent<CanvasGroup>();
            // The cover starts fully transparent so its rise can be measured.
            view.Cover.alpha = 0f;
            var fade = new ScreenFadeController();
            fade.Bind(view);
            mediator.Register(fade);

            int faded = 0;
            // After 0.2 s the cover alpha is between 0.7 and 0.9 and the callback has not run.
            // After 0.4 s the callback has run once and the cover blocks raycasts.
            fade.BeginFastFade(() => faded++, false);
            MonoBehaviour.RunFrame(0.1f);
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal(0, faded);
            Assert.InRange(view.Cover.alpha, 0.7f, 0.9f);
            MonoBehaviour.RunFrame(0.1f);
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal(1, faded);
            Assert.True(view.Cover.blocksRaycasts);

            // A null callback is accepted here. Within 0.3 s the cover returns to alpha 0 and
            // stops blocking raycasts, and the first callback does not run again.
            fade.FinishFastFade(null);
            for (int i = 0; i < 3; i++)
                MonoBehaviour.RunFrame(0.1f);
            Assert.Equal(0f, view.Cover.alpha);
            Assert.False(view.Cover.blocksRaycasts);
            Assert.Equal(1, faded);
            mediator.Dispose();
        }
    }
}
