/*
 * Drives the battle results window through a binder keyed by logic-unit ids. The caller first
 * stores rank, reward and danger delta with the setters. Show then pushes kills, reward and
 * placement to the view, records daily task progress, ends the round and fires OnOpen. ShowDanger
 * must follow Show, because it throws while IsOpen is false. Button presses arrive as binder
 * events: watching a video or rewarded ad opens a window offering the doubled coins, and taking it
 * credits only the extra half. Closing sends battle finish analytics, clears the base reward and
 * fires OnClose.
 */
using System;
using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.LBV.Interfaces;
using Engine.PluginWrappers.Advertisings.Enums;
using Engine.PluginWrappers.Advertisings.Interfaces;
using Engine.PluginWrappers.Localization.Interfaces;
using Engine.PluginWrappers.ShowVideo.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Enums;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.DailyTasks.General.Enums;
using ShooterEngine.General.DailyTasks.General.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.SkinsDataProvider.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Data;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Shared;
using Network.Interfaces;
using ShooterEngine.GameCore.Shared.Data;
using Shared.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Controllers
{
    public class BattleResultsController : IBattleResultsController
    {
        /// <summary>
        /// Multiplier for the ad bonus: with a reward of 50, the offer window shows 100 and the
        /// extra credit is 50.
        /// </summary>
        private const int RewardBonusCoefficient = 2;

        private readonly IDailyTasksProgressStorage _dailyTasksProgressStorage;
        private readonly ISharedRestartGameDataController _sharedRestartGameDataController;
        private readonly IGameRoundController _gameRoundController;
        private readonly ITranslator _translator;
        private readonly INetworkProperties _networkProperties;
        private readonly ICurrencyStorage<ECurrencyType> _currencyStorage;
        private readonly IAnalyticsEvents _analyticsEvents;
        private readonly SharedData _sharedData;
        private readonly IAds _adsController;
        private readonly IShowVideo _showVideoController;
        /// <summary>
        /// Set by Initialize; Show reads the kill count from it, so Initialize must run first.
        /// </summary>
        private IPlayer _player;
        private readonly IBattleResultsABBehaviour _battleResultsABBehaviour;

        private int _rank;
        /// <summary>
        /// Base coin reward as already credited by the caller; it is reset to 0 when the window
        /// closes.
        /// </summary>
        private int _reward;
        /// <summary>
        /// Extra coins granted by taking the doubled reward. It is kept until Dispose, so the
        /// battle finish analytics sent on close include it.
        /// </summary>
        private int _bonusReward;
        private int _dangerDelta;
        private int _kills;
        /// <summary>
        /// Map key read from the network properties at Show time and passed on for a restart when
        /// OK is pressed.
        /// </summary>
        private string _mapKey;

        private IBinder<EBattleResultsLogicUnit> _binder;

        public BattleResultsController(
            IDailyTasksProgressStorage dailyTasksProgressStorage,
            IGameRoundController gameRoundController,
            ISharedRestartGameDataController sharedRestartGameDataController,
            ITranslator translator,
            INetworkProperties networkProperties,
            ISkinsDataProvider skinsDataProvider,
            SharedData sharedData,
            ICurrencyStorage<ECurrencyType> currencyStorage,
            IAnalyticsEvents analyticsEvents,
            IAds adsController,
            IShowVideo showVideoController,
            IBattleResultsABBehaviour battleResultsABBehaviour)
        {
            this._dailyTasksProgressStorage = dailyTasksProgressStorage;
            this._sharedRestartGameDataController = sharedRestartGameDataController;
            this._gameRoundController = gameRoundController;
            _translator = translator;
            this._networkProperties = networkProperties;
            this._currencyStorage = currencyStorage;
            this._analyticsEvents = analyticsEvents;
            _sharedData = sharedData;
            this._adsController = adsController;
            this._showVideoController = showVideoController;
            this._battleResultsABBehaviour = battleResultsABBehaviour;
        }

        public bool IsOpen { get; private set; }

        public event Action OnOpen;

        public event Action OnClose;

        /// <summary>
        /// Must run before Show or any setter that uses the binder, since _binder is null until
        /// here. Registers the four button handlers and hands the same binder to the AB behaviour
        /// for its show and hide events.
        /// </summary>
        public void BinderInitialize(IBinder<EBattleResultsLogicUnit> binder)
        {
            _binder = binder;

            _binder.AddListenerObject(EBattleResultsLogicUnit.RewardButtonPress, DoubleRewardButtonPress);
            _binder.AddListenerObject(EBattleResultsLogicUnit.TakeDoubleRewardButtonPress, TakeDoubleRewardButtonPress);
            _binder.AddListenerObject(EBattleResultsLogicUnit.OkButtonPress, OkButtonPress);
            _binder.AddListenerObject(EBattleResultsLogicUnit.CloseButtonPress, CloseButtonPress);
            
            _battleResultsABBehaviour.Initialize(binder);
        }

        /// <summary>
        /// Clears IsOpen, so ShowDanger rejects calls until Show runs.
        /// </summary>
        public void Initialize(IPlayer player)
        {
            _player = player;
            IsOpen = false;
        }

        public void SetRank(int rank)
        {
            _rank = rank;
        }

        public void SetReward(int reward)
        {
            _reward = reward;
        }

        public void SetDangerDelta(int dangerDelta)
        {
            _dangerDelta = dangerDelta;
        }

        /// <summary>
        /// Needs BinderInitialize first; it pushes the state straight to the view without touching
        /// the stored reward.
        /// </summary>
        public void SetDoubleRewardButtonState(bool state)
        {
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetRewardButtonState, state);
        }

        /// <summary>
        /// Rank and reward must be set before this, because the texts and the daily task progress
        /// both read them. The double reward button is enabled only if a rewarded ad is ready and
        /// the reward is positive, so a zero reward never offers doubling.
        /// </summary>
        public void Show()
        {
            IsOpen = true;
            _kills = _player.StatisticContainer.Kills;
            _mapKey = (string)_networkProperties.GetProperty("mapKey");
            var isReadyRewarded = _adsController.IsReadyRewarded && _reward > 0;
        
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetKillsText, _kills.ToString());
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetRewardText, _reward.ToString());
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetRewardButtonState, isReadyRewarded);
            
            AddProgressToDailyTask();

            // Only first place counts as a win. Rank 1 gives the translated top text, a space and
            // #1, while rank 4 gives just #4.
            var isWinned = _rank == 1;

            var battleResultsData = new BattleResultsData
            {
                IsWinned = isWinned,
                ResultMessage = isWinned ? _translator.Get("BATTLE_RESULT_WIN")
                : _translator.Get("BATTLE_RESULT_LOSE"),
                TopRankString = $"{(isWinned ? _translator.Get("TOP")+" " : string.Empty)}#{_rank}"
            };

            _battleResultsABBehaviour.Show(battleResultsData);
            
            _gameRoundController.GameOver();
            
            SendAnalyticsReward(_reward);

            OnOpen?.Invoke();

            _analyticsEvents.AnalyticsBattleFinishController.SetGameStage(EStageGameType.GameFinish);
        }

        /// <summary>
        /// Deathmatch and Survival each add one play and add the rank value itself to the matching
        /// top-placement task; other modes record nothing.
        /// </summary>
        private void AddProgressToDailyTask()
        {
            if (_gameRoundController.CurrentGameMode == EGameMode.Deathmatch)
            {
                _dailyTasksProgressStorage.AddProgress(EDailyTasksType.PlayDeatmatch, 1);
                _dailyTasksProgressStorage.AddProgress(EDailyTasksType.HitTheTopInDeatmatch, _rank);
            }
            else if (_gameRoundController.CurrentGameMode == EGameMode.Survival)
            {
                _dailyTasksProgressStorage.AddProgress(EDailyTasksType.PlayBattleRoyale, 1);
                _dailyTasksProgressStorage.AddProgress(EDailyTasksType.HitTheTopInBattleRoyale, _rank);
            }
        }

        /// <summary>
        /// Throws unless Show has set IsOpen. A positive delta gets an explicit plus, so 15 shows
        /// +15; a negative delta keeps its own sign, so -10 shows -10; 0 shows 0.
        /// </summary>
        public void ShowDanger()
        {
            if (!IsOpen)
            {
                throw new Exception($"Error. Show method must be called before ShowDanger for {nameof(BattleResultsController)}.");
            }
            
            string plus = _dangerDelta > 0 ? "+" : string.Empty; 
            
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetDangerRewardText, $"{plus}{_dangerDelta}");
            // The total comes from shared data, not from the delta, so shared data must already
            // hold the new value for the two texts to agree.
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetTotalDangerText, $"{_sharedData.PlayerDangerPublic}");
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetDangerSectionState, true);
        }

        /// <summary>
        /// Hides the view through the AB behaviour; unlike the close buttons, it sends no analytics
        /// and fires no OnClose.
        /// </summary>
        public void Close()
        {
            _battleResultsABBehaviour.Close();
            IsOpen = false;
        }

        /// <summary>
        /// Prefers the video player when it is ready and falls back to a rewarded ad otherwise. The
        /// video callback opens the offer window whatever it reports, while the ad opens it only on
        /// a Finished result and sends the watch analytics for every result. Neither path credits
        /// coins; that happens in TakeDoubleRewardButtonPress.
        /// </summary>
        private void DoubleRewardButtonPress(object someObject)
        {
            if (_showVideoController.IsReady)
            {
                _showVideoController.Show(
                    (clickDownload) =>
                    {
                        _binder.InvokeEvent(EBattleResultsLogicUnit.OpenRewardWindow, $"{_reward * RewardBonusCoefficient}");
                        _analyticsEvents.SendEventCustomVideo(EVideoAdsWatchPlacement.BattleResult, clickDownload: clickDownload);
                    }
                );
            }
            else if (_adsController.IsReadyRewarded)
            {
                _adsController.ShowRewarded(
                    (result) =>
                    {
                        if (result == EShowResult.Finished)
                        {
                            _binder.InvokeEvent(EBattleResultsLogicUnit.OpenRewardWindow, $"{_reward * RewardBonusCoefficient}");
                            _analyticsEvents.AnalyticsBattleFinishController.SetAdsWatch();
                        }
            
                        _analyticsEvents.SendEventVideoAdsWatch(EVideoAdsWatchPlacement.BattleResult, result);
                    });
            }
        }

        /// <summary>
        /// Credits only the difference between the doubled and the base reward, since the base was
        /// already credited. With a reward of 50, this adds 50 and the text then shows 100. The
        /// offer button is then turned off.
        /// </summary>
        private void TakeDoubleRewardButtonPress(object someObject)
        {
            _bonusReward = _reward * RewardBonusCoefficient - _reward;
            _currencyStorage.AddCurrency(ECurrencyType.Soft, _bonusReward);
            SendAnalyticsReward(_bonusReward);

            _binder.InvokeEvent(EBattleResultsLogicUnit.CloseRewardWindow, null);
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetRewardButtonState, false);
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetRewardText, (_reward + _bonusReward).ToString());
        }
        
        /// <summary>
        /// Stores the map key and mode for a restart before closing; the close button skips this
        /// step.
        /// </summary>
        private void OkButtonPress(object someObject)
        {
            _sharedRestartGameDataController.SetData(new SharedRestartGameData(_mapKey, _gameRoundController.CurrentGameMode));
            CloseWindow();
        }

        private void CloseButtonPress(object someObject)
        {
            CloseWindow();
        }

        /// <summary>
        /// Analytics are sent before _reward is cleared, so the reported total is the base reward
        /// plus any bonus.
        /// </summary>
        private void CloseWindow()
        {
            _binder.InvokeEvent(EBattleResultsLogicUnit.CloseRewardWindow, null);
            _binder.InvokeEvent(EBattleResultsLogicUnit.SetDangerSectionState, false);
            
            SendAnalyticsBattleFinish();
            
            _reward = 0;
            
            OnClose?.Invoke();
        }

        private void SendAnalyticsBattleFinish()
        {
            // Rank 1 is reported as a win and any other rank as a loss.
            EBattleFinishPlayerResult playerResult = _rank == 1 ? EBattleFinishPlayerResult.Win : EBattleFinishPlayerResult.Lose;
            _analyticsEvents.SendEventBattleFinish(EBattleFinishReason.Normal, playerResult, _reward + _bonusReward, _rank);
        }

        private void SendAnalyticsReward(int reward)
        {
            _analyticsEvents.SendEventSoftCurrency(
                ESoftCurrencyCategory.Reward,
                string.Empty,
                ESoftCurrencyScreen.BattleResults,
                reward);
        }
        
        /// <summary>
        /// Drops all subscribers and clears the bonus, so a reused instance does not report the
        /// previous bonus.
        /// </summary>
        public void Dispose()
        {
            OnOpen = null;
            OnClose = null;
            _bonusReward = 0;
        }
    }
}
