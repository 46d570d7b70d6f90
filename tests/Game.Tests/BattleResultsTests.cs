/*
 * Drives the battle results window end to end in a test scene. Build wires a DI container with the
 * services the results controller needs, binds the controller to the scene's view and opens a
 * Deathmatch round. Each test then feeds rank and reward, opens the window through the window
 * state machine, presses the view's buttons by reading its private fields, and checks the texts,
 * the stored soft currency and the restart data. Ranks decide the texts: rank 1 shows a win with
 * "TOP #1", rank 4 a loss with plain "#4".
 */
using Example;
using System;
using Engine.Extensions.CurrencyStorage.Controllers;
using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Controllers;
using Engine.PluginWrappers.Advertisings.Enums;
using Engine.PluginWrappers.Advertisings.Interfaces;
using Engine.PluginWrappers.Advertisings.UnityAdsSDK;
using Engine.PluginWrappers.ShowVideo.Controllers;
using Engine.PluginWrappers.ShowVideo.Interfaces;
using Infrastructures.CompositionRoots.Implementations;
using Shared.Controllers;
using Shared.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Controllers;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Controllers;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Controllers;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.DailyTasks.General.Controllers;
using ShooterEngine.General.DailyTasks.General.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.SkinsDataProvider.Controllers;
using ShooterEngine.General.SkinsDataProvider.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Views;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Zenject;

using static Example.Host;
using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class BattleResultsTests
    {
        /// <summary>
        /// Reads a private Text field of the view by name; the field must exist and hold a Text.
        /// </summary>
        private static string Text(BattleResultsView view, string name) => Field<Text>(view, name).text;

        /// <summary>
        /// Invokes the button's onClick handlers directly, so it works even when the button's
        /// object is inactive.
        /// </summary>
        private static void Press(BattleResultsView view, string button) => Field<Button>(view, button).onClick.Invoke();

        /// <summary>
        /// Returns the container together with the view, since the tests resolve further services
        /// from the same container.
        /// </summary>
        private static (DiContainer, BattleResultsView) Build()
        {
            // "Desert" is passed to the test scene; WithWindows adds the window state machine that
            // the tests later Advance.
            var container = TestScene.Create("Desert").WithWindows();
            container.Bind<SharedData>().AsSingle();
            container.Bind<ICurrencyStorage<ECurrencyType>>().FromInstance(new CurrencyStorage<ECurrencyType>(container.Resolve<IUnityResourceProvider>()));
            container.Bind<IAds>().FromInstance(new UnityAdsController("game"));
            container.Bind<IShowVideo>().To<ShowVideoController>().AsSingle();
            container.Bind<ISharedRestartGameDataController>().To<SharedRestartGameDataController>().AsSingle();
            container.Bind<ISkinsDataProvider>().To<SkinsDataProvider>().AsSingle();
            container.Bind<IDailyTasksProgressStorage>().To<DailyTasksProgressStorage>().AsSingle();
            // The A/B test composition root adds its own bindings after the shared services and
            // before the results controller, HUD and window bindings.
            new ABTestsCompositionRoot().Compose(container);
            container.Bind<IBattleResultsController>().To<BattleResultsController>().AsSingle();
            container.Bind<IHudController>().To<HudController>().AsSingle();
            container.Bind<IInventoryWindow>().To<InventoryWindowController>().AsSingle();
            container.Bind<IWindowControllerBuilder>().To<WindowControllerBuilder>().AsSingle();

            var view = Host.InScene<BattleResultsView>();
            // Hidden in the scene until the results open.
            foreach (var hidden in new[] { "_window", "_rewardWindow", "_dangerSection" })
                Field<GameObject>(view, hidden).SetActive(false);
            // Binding comes after the hidden objects are switched off, so the window starts closed
            // and only the state machine opens it.
            container.Resolve<IBattleResultsController>().Bind(view);
            // Building the window controllers is what links the results controller to the window
            // state machine.
            container.Resolve<IWindowControllerBuilder>().Build();
            // The round is initialized last so the asserts can check that opening the results
            // leaves it not in progress.
            container.Resolve<IGameRoundController>().Initialize(EGameMode.Deathmatch);
            return (container, view);
        }

        [Fact]
        public void WinnerSeesResultsTakesDoubledCoinsAndPlaysAgain()
        {
            // Rank 1, reward 100, danger delta 5: a winner.
            var (container, view) = Build();
            var results = container.Resolve<IBattleResultsController>();
            int closed = 0;
            results.OnClose += () => closed++;
            results.Initialize(new FakePlayer());
            results.SetRank(1);
            results.SetReward(100);
            results.SetDangerDelta(5);

            // Opening the window goes through the state machine, not the controller.
            container.Resolve<IWindowFSM<EGameWindowType>>().Advance(EGameWindowType.BattleResultsWindow);
            results.ShowDanger();

            Assert.True(Field<GameObject>(view, "_window").activeSelf);
            Assert.Equal("BATTLE_RESULT_WIN", Text(view, "_resultMessageText"));
            Assert.Equal("TOP #1", Text(view, "_topRankText"));
            Assert.Equal("100", Text(view, "_rewardText"));
            Assert.Equal("0", Text(view, "_killsText"));
            // The reward button starts hidden even though a reward is set.
            Assert.False(Field<Button>(view, "_rewardButton").gameObject.activeSelf);
            Assert.Equal("+5", Text(view, "_dangerRewardText"));
            Assert.True(Field<GameObject>(view, "_dangerSection").activeSelf);
            Assert.False(container.Resolve<IGameRoundController>().RoundInProgress);

            ((ShowVideoController)container.Resolve<IShowVideo>()).IsReady = true;
            // With the show-video controller forced ready, the reward button opens the
            // double-reward window showing 2 × 100 = 200.
            Press(view, "_rewardButton");
            Assert.True(Field<GameObject>(view, "_rewardWindow").activeSelf);
            Assert.Equal("200", Text(view, "_doubleRewardText"));
            Press(view, "_takeDoubleRewardButton");
            Assert.False(Field<GameObject>(view, "_rewardWindow").activeSelf);
            // The shown reward becomes 200, while soft currency storage holds 100, the extra half
            // over the original reward.
            Assert.Equal("200", Text(view, "_rewardText"));
            Assert.Equal(100, PlayerPrefs.GetInt("CurrencyStorage.Soft"));

            // OK keeps the restart data for the next game and raises OnClose once.
            Press(view, "_okButton");
            Assert.True(container.Resolve<ISharedRestartGameDataController>().HasData);
            Assert.Equal(1, closed);

            // Leaving the results state in the state machine closes the window again.
            container.Resolve<IWindowFSM<EGameWindowType>>().Advance(EGameWindowType.NothingWindow);
            Assert.False(Field<GameObject>(view, "_window").activeSelf);
        }

        [Fact]
        public void RewardedAdOpensTheDoubleRewardAndTakingItCreditsTheExtraHalf()
        {
            var (container, view) = Build();
            // Here the video is not forced ready; initializing ads with the video type is enough
            // for the reward button to open the double window.
            container.Resolve<IAds>().Initialize(new GameObject("_Plugins"), null, EAdsType.Video);
            var results = container.Resolve<IBattleResultsController>();
            results.Initialize(new FakePlayer());
            results.SetRank(3);
            // Rank 3 with reward 50 doubles to 100 and credits the extra 50.
            results.SetReward(50);
            container.Resolve<IWindowFSM<EGameWindowType>>().Advance(EGameWindowType.BattleResultsWindow);

            Press(view, "_rewardButton");
            Assert.Equal("100", Text(view, "_doubleRewardText"));
            Press(view, "_takeDoubleRewardButton");
            Assert.Equal("100", Text(view, "_rewardText"));
            Assert.Equal(50, PlayerPrefs.GetInt("CurrencyStorage.Soft"));
        }

        [Fact]
        public void LoserClosesWithoutRestartAndDangerNeedsOpenWindow()
        {
            var (container, view) = Build();
            var results = container.Resolve<IBattleResultsController>();
            results.Initialize(new FakePlayer());
            // Danger is asked for before the window is opened, which the controller rejects with a
            // plain Exception.
            Assert.Throws<Exception>(() => results.ShowDanger());

            results.SetRank(4);
            container.Resolve<IWindowFSM<EGameWindowType>>().Advance(EGameWindowType.BattleResultsWindow);
            Assert.Equal("BATTLE_RESULT_LOSE", Text(view, "_resultMessageText"));
            Assert.Equal("#4", Text(view, "_topRankText"));

            // With neither video ready nor ads initialized, the reward button does not open the
            // reward window.
            Press(view, "_rewardButton");
            Assert.False(Field<GameObject>(view, "_rewardWindow").activeSelf);
            // Closing, unlike OK, leaves no restart data.
            Press(view, "_closeButton");
            Assert.False(container.Resolve<ISharedRestartGameDataController>().HasData);
        }
    }
}
