using Engine.LBV.Controllers;
using Network.Enums;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Controller;
using ShooterEngine.GameCore.Game.Common.GameRound.Enums;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.General.Enums;
using Xunit;

namespace Game.Tests
{
    public class GameRoundTests
    {
        private static (IGameRoundController, RecordingView<EGameRoundLogicUnit>, INetworkProperties) StartRound()
        {
            var container = TestScene.Create();
            var round = container.Resolve<IGameRoundController>();
            var view = new RecordingView<EGameRoundLogicUnit>(EGameRoundLogicUnit.SetTimeLeft, EGameRoundLogicUnit.SetAnimationLevel);
            round.Bind(view);
            return (round, view, container.Resolve<INetworkProperties>());
        }

        [Fact]
        public void MasterCountsDownClosesRoomAndCompletesOnce()
        {
            var (round, view, properties) = StartRound();
            int completed = 0;
            round.SetTimeAnimationLevels(30, 10);
            round.Initialize(EGameMode.Deathmatch);
            round.AddOnComplete(() => completed++);

            round.CustomUpdate(0f);
            Assert.NotNull(properties.GetProperty(ENetworkRoomProperty.roomRoundStartTime));
            Assert.Equal(300, view.Values[0]);

            round.CustomUpdate(61f);
            Assert.Equal("TRUE", properties.GetProperty(ENetworkRoomProperty.C4));
            Assert.Equal(239, view.Values[1]);

            round.CustomUpdate(209.5f);
            Assert.Equal(EGameRoundLogicUnit.SetAnimationLevel, view.Received[2]);
            Assert.Equal(1, view.Values[2]);
            Assert.Equal(29, view.Values[3]);

            round.CustomUpdate(30f);
            round.CustomUpdate(1f);
            Assert.False(round.RoundInProgress);
            Assert.Equal(1, completed);
            Assert.Equal(0, view.Values[view.Values.Count - 1]);
        }
    }
}
