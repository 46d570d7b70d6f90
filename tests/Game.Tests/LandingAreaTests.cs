/*
 * Drives the landing-area round controller through its countdown. It checks the time-left values
 * pushed to a recording view, the C4 room property and the resync on resume. It also checks that
 * the completion callback fires once.
 */
using Engine.Extensions.Unity.UnityApi.Controllers;
using Engine.Extensions.Unity.UnityApi.Interfaces;
using Engine.LBV.Controllers;
using Network.Enums;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Controller;
using ShooterEngine.GameCore.Game.Common.GameRound.Enums;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class LandingAreaTests
    {
        [Fact]
        public void LandingCountdownClosesRoomResyncsAfterPauseAndCompletes()
        {
            var container = TestScene.Create();
            container.Bind<IUnityAPI>().FromInstance(new GameObject("UnityAPI").AddComponent<UnityAPI>());
            container.Bind<IGameRoundLandingAreaController>().To<GameRoundLandingAreaController>().AsSingle();
            var landing = container.Resolve<IGameRoundLandingAreaController>();
            // The recording view keeps the SetTimeLeft pushes in order, so Values[0], [1] and [2]
            // are the first, second and third.
            var view = new RecordingView<EGameRoundLandingAreaLogicUnit>(EGameRoundLandingAreaLogicUnit.SetTimeLeft);
            landing.Bind(view);
            var properties = container.Resolve<INetworkProperties>();
            int completed = 0;
            landing.AddOnComplete(() => completed++);
            landing.Initialize();

            // At zero elapsed time the full 60 seconds is shown, and the room property is still
            // unset.
            landing.CustomUpdate(0f);
            Assert.Equal(60, view.Values[0]);
            Assert.Null(properties.GetProperty(ENetworkRoomProperty.C4));

            // 45 seconds into the 60-second countdown leaves 60 - 45 = 15, and by then the room
            // property reads "TRUE".
            landing.CustomUpdate(45f);
            Assert.Equal(15, view.Values[1]);
            Assert.Equal("TRUE", properties.GetProperty(ENetworkRoomProperty.C4));

            // Only a moment of network time has passed, so the resumed timer is back near the full duration.
            landing.OnApplicationPause(false);
            Assert.InRange((int)view.Values[2], 58, 60);

            // The 61-second step runs the timer past zero; after one more update the round is over
            // and the callback has counted exactly once.
            landing.CustomUpdate(61f);
            landing.CustomUpdate(1f);
            Assert.False(landing.RoundInProgress);
            Assert.Equal(1, completed);
        }
    }
}
