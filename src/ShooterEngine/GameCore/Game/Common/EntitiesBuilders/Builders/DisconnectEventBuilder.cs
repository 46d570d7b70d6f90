/*
 * Shows a connection-failed message with an exit action, but only after Build has stored a player.
 * Before Build or after Dispose, Disconnect does nothing. The title, text and button label are
 * looked up in the translator by key, and closing the message runs the game scene logic's
 * ExitGame.
 */
using Engine.PluginWrappers.Localization.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces;
using ShooterEngine.General.MessageBox.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
    /// <summary>When the connection drops during a match, tells the player and leaves the match once they close the message.</summary>
    public class DisconnectEventBuilder : IDisconnectEventBuilder
    {
        private readonly IMessageBox _messageBox;
        private readonly ITranslator _translator;
        private readonly IGameSceneLogic _gameSceneLogic;
        private IPlayer _playerCharacter;

        public DisconnectEventBuilder(IMessageBox messageBox, ITranslator translator, IGameSceneLogic gameSceneLogic)
        {
            _messageBox = messageBox;
            _translator = translator;
            _gameSceneLogic = gameSceneLogic;
        }

        public void Build(IPlayer playerCharacter)
        {
            _playerCharacter = playerCharacter;
        }

        public void Disconnect()
        {
            // The stored player serves only as a guard that a match has been set up. This class
            // reads nothing else from it.
            if (_playerCharacter == null)
                return;

            // ExitGame is passed as a method group, so it does not run now but when the message
            // box fires its action.
            _messageBox.ShowMessage(
                _translator.Get("ERROR"),
                _translator.Get("CONNECTION_FAILED"),
                _gameSceneLogic.ExitGame,
                _translator.Get("OK"));
        }

        public void Dispose()
        {
            _playerCharacter = null;
        }
    }
}
