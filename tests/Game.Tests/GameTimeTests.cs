/*
 * Checks that the game time provider waits for a nonzero server time before it starts, then uses
 * server time to catch up after the application is paused.
 */
using Engine.Extensions.Unity.UnityApi.Controllers;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameTimeProvider;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class GameTimeTests
    {
        private class ServerClock : INetworkTimeProvider
        {
            public double NetworkTime { get; set; }
            public void Dispose() { }
        }

        [Fact]
        public void ClockWaitsForServerTimeAndCatchesUpAfterPause()
        {
            var mediator = new GameObject("UnityAPI").AddComponent<UnityAPI>().CreateEventMediator();
            var server = new ServerClock();
            var gameTime = new GameTimeProvider(server, mediator);
            gameTime.Initialize();

            // Server time is still 0, so a frame passes without the clock starting.
            MonoBehaviour.RunFrame(0.5f);
            Assert.False(gameTime.IsInitialized);
            Assert.Equal(0f, gameTime.GameTime);

            server.NetworkTime = 100;
            MonoBehaviour.RunFrame(0.5f);
            Assert.True(gameTime.IsInitialized);
            float clientStart = Time.time;

            // Paused for 50 s of server time while the client clock moved only 10 s.
            MonoBehaviour.RunApplicationPause(true);
            // The server moves 160 − 100 = 60 s while the client clock moves 10 s.
            server.NetworkTime = 160;
            Time.time = clientStart + 10;
            MonoBehaviour.RunApplicationPause(false);
            // Game time follows the server's 60 s, not the client's 10 s, to three decimal places.
            Assert.Equal(clientStart + 60, gameTime.GameTime, 3);

            gameTime.Dispose();
            mediator.Dispose();
        }
    }
}
