using System;
using Engine.Extensions.CurrencyStorage.Controllers;
using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.Extensions.WindowController.Controllers;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Controllers;
using Engine.PluginWrappers.Advertisings.Interfaces;
using Engine.PluginWrappers.Advertisings.UnityAdsSDK;
using Engine.PluginWrappers.Localization.Controllers;
using Engine.PluginWrappers.Localization.Interfaces;
using Engine.PluginWrappers.ShowVideo.Controllers;
using Engine.PluginWrappers.ShowVideo.Interfaces;
using GameCore.Game.Common.InputController.Controllers;
using Infrastructures.CompositionRoots.Implementations;
using Shared.Controllers;
using Shared.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Controllers;
using ShooterEngine.GameCore.Game.Common.BattleResults.Data;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.AnalyticsEvents.Controllers;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.DailyTasks.General.Controllers;
using ShooterEngine.General.DailyTasks.General.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.SkinsDataProvider.Controllers;
using ShooterEngine.General.SkinsDataProvider.Interfaces;
using ShooterEngine.General.WindowFSM.Controllers;
using UnityEngine;
using Xunit;
using Zenject;

namespace Game.Tests
{
    public class BattleResultsTests
    {
        private static (DiContainer, RecordingView<EBattleResultsLogicUnit>) Build()
        {
            var container = TestScene.Create("Desert").WithWindows();
            container.Bind<SharedData>().AsSingle();
            container.Bind<ICurrencyStorage<ECurrencyType>>().FromInstance(new CurrencyStorage<ECurrencyType>(container.Resolve<IUnityResourceProvider>()));
            container.Bind<IAds>().FromInstance(new UnityAdsController("game"));
            container.Bind<IShowVideo>().To<ShowVideoController>().AsSingle();
            container.Bind<ISharedRestartGameDataController>().To<SharedRestartGameDataController>().AsSingle();
            container.Bind<ISkinsDataProvider>().To<SkinsDataProvider>().AsSingle();
            container.Bind<IDailyTasksProgressStorage>().To<DailyTasksProgressStorage>().AsSingle();
            new ABTestsCompositionRoot().Compose(container);
            container.Bind<IBattleResultsController>().To<BattleResultsController>().AsSingle();
            container.Bind<IWindowControllerBuilder>().To<WindowControllerBuilder>().AsSingle();

            var view = new RecordingView<EBattleResultsLogicUnit>((EBattleResultsLogicUnit[])Enum.GetValues(typeof(EBattleResultsLogicUnit)));
            container.Resolve<IBattleResultsController>().Bind(view);
            container.Resolve<IWindowControllerBuilder>().Build();
            container.Resolve<IGameRoundController>().Initialize(EGameMode.Deathmatch);
            return (container, view);
        }

        private static object Last(RecordingView<EBattleResultsLogicUnit> view, EBattleResultsLogicUnit unit) =>
            view.Values[view.Received.LastIndexOf(unit)];

        [Fact]
        public void WinnerSeesResultsTakesDoubledCoinsAndPlaysAgain()
        {
            var (container, view) = Build();
            var results = container.Resolve<IBattleResultsController>();
            int closed = 0;
            results.OnClose += () => closed++;
            results.Initialize(new FakePlayer());
            results.SetRank(1);
            results.SetReward(100);
            results.SetDangerDelta(5);

            container.Resolve<IWindowFSM<EGameWindowType>>().Advance(EGameWindowType.BattleResultsWindow);
            results.ShowDanger();

            var data = (BattleResultsData)Last(view, EBattleResultsLogicUnit.Show);
            Assert.True(data.IsWinned);
            Assert.Equal("TOP #1", data.TopRankString);
            Assert.Equal("100", Last(view, EBattleResultsLogicUnit.SetRewardText));
            Assert.Equal(false, Last(view, EBattleResultsLogicUnit.SetRewardButtonState));
            Assert.Equal("+5", Last(view, EBattleResultsLogicUnit.SetDangerRewardText));
            Assert.False(container.Resolve<IGameRoundController>().RoundInProgress);

            ((ShowVideoController)container.Resolve<IShowVideo>()).IsReady = true;
            view.Press(EBattleResultsLogicUnit.RewardButtonPress);
            Assert.Equal("200", Last(view, EBattleResultsLogicUnit.OpenRewardWindow));
            view.Press(EBattleResultsLogicUnit.TakeDoubleRewardButtonPress);
            Assert.Equal("200", Last(view, EBattleResultsLogicUnit.SetRewardText));
            Assert.Equal(100, PlayerPrefs.GetInt("CurrencyStorage.Soft"));

            view.Press(EBattleResultsLogicUnit.OkButtonPress);
            Assert.True(container.Resolve<ISharedRestartGameDataController>().HasData);
            Assert.Equal(1, closed);

            container.Resolve<IWindowFSM<EGameWindowType>>().Advance(EGameWindowType.NothingWindow);
            Assert.Equal(EBattleResultsLogicUnit.Hide, view.Received[view.Received.Count - 1]);
        }

        [Fact]
        public void LoserClosesWithoutRestartAndDangerNeedsOpenWindow()
        {
            var (container, view) = Build();
            var results = container.Resolve<IBattleResultsController>();
            results.Initialize(new FakePlayer());
            Assert.Throws<Exception>(() => results.ShowDanger());

            results.SetRank(4);
            container.Resolve<IWindowFSM<EGameWindowType>>().Advance(EGameWindowType.BattleResultsWindow);
            var data = (BattleResultsData)Last(view, EBattleResultsLogicUnit.Show);
            Assert.False(data.IsWinned);
            Assert.Equal("#4", data.TopRankString);

            view.Press(EBattleResultsLogicUnit.RewardButtonPress);
            Assert.DoesNotContain(EBattleResultsLogicUnit.OpenRewardWindow, view.Received);
            view.Press(EBattleResultsLogicUnit.CloseButtonPress);
            Assert.False(container.Resolve<ISharedRestartGameDataController>().HasData);
        }
    }
}
