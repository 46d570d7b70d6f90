// Stand-in for the game's analytics event layer, which reports to the analytics service. There is
// no service here: each event is only written to the log, and the battle-finish details are kept
// until the battle-finish event is sent.
using System;
using Engine.PluginWrappers.Advertisings.Enums;
using General.Enums;
using ShooterEngine.GameCore.Game.Common.BattlePerfomace.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Enums;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.Enums;
using UnityEngine;

namespace ShooterEngine.General.AnalyticsEvents.Controllers
{
    public class AnalyticsEvents : IAnalyticsEvents
    {
        private readonly BattleFinishDetails _battleFinish = new BattleFinishDetails();

        public IAnalyticsBattleFinishController AnalyticsBattleFinishController => _battleFinish;

        public void CustomUpdate(float deltaTime) { }
        public void BindGameEvents(object playerCharacter, ICharacterEvents characterEvents, ICharactersStorage charactersStorage) { }
        public void UnbindGameEvents() { }
        public void InitializeGame(Func<object> value, IGameRoundController gameRoundController, IBattlePerfomanceController battlePerfomanceController, ICharactersStorage charactersStorage) { }
        public void Dispose() { }

        public void SendEventABTestStart(EABTestType testType, int groupId) => Send("ab_test_start", testType, groupId);
        public void SendEventBattleFinish(EBattleFinishReason reason, EBattleFinishPlayerResult result, int reward, int rank) =>
            Send("battle_finish", reason, result, reward, rank, _battleFinish.Stage, _battleFinish.AdsWatched, _battleFinish.ManualLanding);
        public void SendEventBattleStart() => Send("battle_start");
        public void SendEventCustomVideo(EVideoAdsWatchPlacement placement, bool clickDownload) => Send("custom_video", placement, clickDownload);
        public void SendEventOfferwallClick(object result, object numberLaunch, object totalTime) => Send("offerwall_click", result, numberLaunch, totalTime);
        public void SendEventOfferwallShow(object numberLaunch, object totalTime) => Send("offerwall_show", numberLaunch, totalTime);
        public void SendEventSoftCurrency(ESoftCurrencyCategory category, string item, ESoftCurrencyScreen screen, int amount) => Send("soft_currency", category, item, screen, amount);
        public void SendEventTechProblems(ETechProblemsId problem, int value) => Send("tech_problems", problem, value);
        public void SendEventVideoAdsWatch(EVideoAdsWatchPlacement placement, EShowResult result) => Send("video_ads_watch", placement, result);
        public void SetBattleData(object roomName, object mode) => Send("battle_data", roomName, mode);
        public void SetCurrentScene(ESceneType scene) => Send("scene", scene);

        private static void Send(string name, params object[] values) => Debug.Log("Analytics " + name + ": " + string.Join(", ", values));

        private class BattleFinishDetails : IAnalyticsBattleFinishController
        {
            public EStageGameType Stage;
            public bool AdsWatched;
            public bool ManualLanding;

            public void SetAdsWatch() => AdsWatched = true;
            public void SetGameStage(EStageGameType stage) => Stage = stage;
            public void SetUseManualLanding() => ManualLanding = true;
        }
    }
}
