/*
 * Runs the battle-exit flow and the battle-end analytics for the game scene. The view's
 * exit-button event reaches RequestExitGame through the binder. RequestExitGame asks the player to
 * confirm, and on OK it records a Leave event and then calls ExitGame. ExitGame frees the cursor,
 * locks input and notifies OnExit subscribers. Quitting the application records a CloseGame event
 * without going through ExitGame.
 */
using System;
using Engine.Extensions.Unity.Interfaces;
using Engine.LBV.Interfaces;
using Engine.PluginWrappers.Localization.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Enums;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Enums;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.MessageBox.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameSceneLogic.Controllers {
    public class GameSceneLogic : IGameSceneLogic, ILogic<EGameSceneLogicUnit>, IApplicationQuitListener {
        public event Action OnExit;

        private readonly IMessageBox _messageBox;
        private readonly IInputController _inputController;
        private readonly ICharactersStorage _charactersStorage;
        private readonly ITranslator _translator;
        private readonly IAnalyticsEvents _analyticsEvents;

        public GameSceneLogic(IMessageBox messageBox, IInputController inputController, ITranslator translator, ICharactersStorage charactersStorage, IAnalyticsEvents analyticsEvents) {
            _messageBox = messageBox;
            _inputController = inputController;
            _charactersStorage = charactersStorage;
            _translator = translator;
            _analyticsEvents = analyticsEvents;

            // The cursor is captured as soon as this logic is constructed, and ExitGame is what
            // releases it.
            _inputController.SetCursorLockState(true);
        }

        public void BinderInitialize(IBinder<EGameSceneLogicUnit> binder) {
            binder.AddListenerObject(EGameSceneLogicUnit.ExitButtonPress,
                o => {
                    RequestExitGame();
                });
        }

        public void RequestExitGame() {
            _messageBox.ShowRequestMessage(_translator.Get("WARNING"), _translator.Get("QUESTION_LEAVE_ROOM"),
                leaveResponse => {
                    if (leaveResponse) {
                        SendAnalyticsBattleFinish(EBattleFinishReason.Leave);
                        ExitGame();
                    }
                }, _translator.Get("OK"), _translator.Get("CANCEL"));
        }

        public void ExitGame() {
            _inputController.SetCursorLockState(false);
            _inputController.SetInputLockState(true);
            OnExit?.Invoke();
            // Subscribers are cleared right after they are invoked, so each handler runs at most
            // once. A repeated ExitGame call only re-applies the cursor and input locks.
            OnExit = null;
        }

        public void OnApplicationQuit() {
            SendAnalyticsBattleFinish(EBattleFinishReason.CloseGame);
        }

        private void SendAnalyticsBattleFinish(EBattleFinishReason reason) {
            IPlayer localPlayer = _charactersStorage.GetLocalCharacter() as IPlayer;
            int kills = localPlayer != null ? localPlayer.StatisticContainer.Kills : 0;
            // The event always reports NoResult and zero for both numeric arguments, whatever the
            // reason is.
            _analyticsEvents.SendEventBattleFinish(reason, EBattleFinishPlayerResult.NoResult, 0, 0);
        }
    }
}
