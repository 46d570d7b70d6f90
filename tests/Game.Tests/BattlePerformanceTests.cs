/*
 * Checks that the battle performance controller, registered on a Unity event mediator, records
 * frame rate only after StartPerfomanceCounting is called and that its average follows later,
 * faster frames.
 */
using Engine.Extensions.Unity.UnityApi.Controllers;
using ShooterEngine.GameCore.Game.Common.BattlePerfomace.Controllers;
using ShooterEngine.General.AnalyticsEvents.Controllers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class BattlePerformanceTests
    {
        [Fact]
        public void FrameRateIsMeasuredOnlyWhileCounting()
        {
            var mediator = new GameObject("UnityAPI").AddComponent<UnityAPI>().CreateEventMediator();
            var performance = new BattlePerfomanceController(new AnalyticsEvents());
            mediator.Register(performance);

            // This 1 s frame alone would be 1 fps, so the minimum of at least 7 asserted below
            // shows it was not recorded.
            MonoBehaviour.RunFrame(1f);
            performance.StartPerfomanceCounting();
            for (int i = 0; i < 40; i++)
                MonoBehaviour.RunFrame(0.1f);
            Assert.InRange(performance.GetMinFps(), 7, 10);
            Assert.InRange(performance.GetAverageFps(), 7, 10);
            // No ping is recorded in this test, so the maximum stays 0.
            Assert.Equal(0, performance.GetMaxPing());

            for (int i = 0; i < 400; i++)
                MonoBehaviour.RunFrame(0.01f);
            // 400 frames of 0.01 s (100 fps) pull the average up from the earlier 10 fps.
            Assert.InRange(performance.GetAverageFps(), 30, 100);
            mediator.Dispose();
        }
    }
}
