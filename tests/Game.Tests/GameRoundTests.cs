/*
 * Runs the round controller against a round view built in code, acting as the room master with the
 * shared test scene's network properties. A five-minute Deathmatch round is stepped with
 * CustomUpdate deltas, and the test checks the timer texts, the room properties the master writes
 * and that completion fires once.
 */
using Engine.LBV.Controllers;
using Network.Enums;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Views;
using ShooterEngine.General.Enums;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

using static Example.Host;
using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class GameRoundTests
    {
        /// <summary>The round timer as the scene holds it: the round view over a time view with its two texts.</summary>
        private static (GameRoundView, Text, Text) TimerInScene()
        {
            // The object stays inactive while fields are filled, so the views' Awake and OnEnable
            // run only after activation below.
            var timer = new GameObject("RoundTimer");
            timer.SetActive(false);
            var timeView = timer.AddComponent<GameTimeView>();
            var text = new GameObject("Text").AddComponent<Text>();
            var animatedText = new GameObject("TextAnim").AddComponent<Text>();
            SetField(timeView, "_timerText", text);
            SetField(timeView, "_timerTextAnim", animatedText);
            var roundView = timer.AddComponent<GameRoundView>();
            SetField(roundView, "_timeView", timeView);
            timer.SetActive(true);
            return (roundView, text, animatedText);
        }

        [Fact]
        public void MasterCountsDownClosesRoomAndCompletesOnce()
        {
            var container = TestScene.Create();
            var round = container.Resolve<IGameRoundController>();
            var properties = container.Resolve<INetworkProperties>();
            var (view, text, animatedText) = TimerInScene();
            round.Bind(view);
            int completed = 0;
            // The two levels are 30 s and 10 s; the 29 s check below shows the first one enabling
            // the animated text.
            round.SetTimeAnimationLevels(30, 10);
            round.Initialize(EGameMode.Deathmatch);
            round.AddOnComplete(() => completed++);

            // A zero step writes the round start time and shows the full 5:00.
            round.CustomUpdate(0f);
            Assert.NotNull(properties.GetProperty(ENetworkRoomProperty.roomRoundStartTime));
            Assert.Equal("5:00", text.text);

            // 300 − 61 = 239 s left, shown as 3:59, and the C4 room property becomes "TRUE".
            round.CustomUpdate(61f);
            Assert.Equal("TRUE", properties.GetProperty(ENetworkRoomProperty.C4));
            Assert.Equal("3:59", text.text);
            Assert.Equal(0f, animatedText.canvasRenderer.GetAlpha());

            // 61 + 209.5 = 270.5 s gone, 29.5 s left, shown truncated as 0:29 and mirrored in the
            // animated text.
            round.CustomUpdate(209.5f);
            Assert.Equal("0:29", text.text);
            Assert.True(animatedText.enabled);
            Assert.Equal("0:29", animatedText.text);

            // Two steps past the end still complete the round only once and leave 0:00.
            round.CustomUpdate(30f);
            round.CustomUpdate(1f);
            Assert.False(round.RoundInProgress);
            Assert.Equal(1, completed);
            Assert.Equal("0:00", text.text);
        }
    }
}
