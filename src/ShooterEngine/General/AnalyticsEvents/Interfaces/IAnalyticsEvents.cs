/*
 * Contract for the analytics service, which follows the game's flow. It is told the current scene
 * and given a game's round, performance and character sources. It is bound to character events and
 * later unbound. It is asked to send battle, ad, offerwall, soft currency, A/B test and
 * technical-problem events. It also exposes the battle-finish collector.
 */
using Engine.PluginWrappers.Advertisings.Enums;
using System;
using General.Enums;
using ShooterEngine.GameCore.Game.Common.BattlePerfomace.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterEvents.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Enums;

namespace ShooterEngine.General.AnalyticsEvents.Interfaces
{
    public interface IAnalyticsEvents
    {
        IAnalyticsBattleFinishController AnalyticsBattleFinishController { get; }
        /// <summary>
        /// Driven by the caller with the frame's elapsed time, as the other CustomUpdate methods
        /// here are.
        /// </summary>
        void CustomUpdate(float deltaTime);

        /// <summary>
        /// Attaches to the given character events and storage for the player character.
        /// UnbindGameEvents is the counterpart that detaches them.
        /// </summary>
        void BindGameEvents(object playerCharacter, ICharacterEvents characterEvents, ICharactersStorage charactersStorage);
        void Dispose();
        void InitializeGame(Func<object> value, IGameRoundController gameRoundController, IBattlePerfomanceController battlePerfomanceController, ICharactersStorage charactersStorage);
        void SendEventABTestStart(EABTestType battleResultsCloseButtonTest, int abTestsGroupId);
        void SendEventBattleFinish(EBattleFinishReason reason, EBattleFinishPlayerResult result, int reward, int rank);
        void SendEventBattleStart();
        void SendEventCustomVideo(EVideoAdsWatchPlacement placement, bool clickDownload);
        void SendEventOfferwallClick(object result, object numberLaunch, object totalTime);
        void SendEventOfferwallShow(object numberLaunch, object totalTime);
        void SendEventSoftCurrency(ESoftCurrencyCategory reward1, string empty, ESoftCurrencyScreen battleResults, int reward2);
        void SendEventTechProblems(ETechProblemsId fpsLag, int v);
        void SendEventVideoAdsWatch(EVideoAdsWatchPlacement placement, EShowResult result);
        void SetBattleData(object roomName, object v);
        void SetCurrentScene(ESceneType game);
        void UnbindGameEvents();
    }
}
