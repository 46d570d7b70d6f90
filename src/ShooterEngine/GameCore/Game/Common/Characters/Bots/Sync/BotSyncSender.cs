using System.Linq;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Sync
{
    /// <summary>
    /// Bots live on the master client. Several times a second it writes each bot's position and hp
    /// into the room properties, under the bot's id, for the other clients to read.
    /// </summary>
    public class BotSyncSender : IBotSyncSender
    {
        public const float SendInterval = 0.1f;
        public const string PropertyPrefix = "bot";

        private readonly ICharactersStorage _charactersStorage;
        private readonly INetworkProperties _roomProperties;
        private bool _bound;
        private float _timeToSend;

        public BotSyncSender(ICharactersStorage charactersStorage, INetworkProperties roomProperties)
        {
            _charactersStorage = charactersStorage;
            _roomProperties = roomProperties;
        }

        public void BindSendEvents()
        {
            _bound = true;
        }

        public void CustomUpdate(float deltaTime)
        {
            if (!_bound || !_roomProperties.LocalPlayerIsMaster)
                return;

            _timeToSend -= deltaTime;
            if (_timeToSend > 0)
                return;

            _timeToSend = SendInterval;
            foreach (var bot in _charactersStorage.GetCharacters().Where(character => character.IsBot).ToList())
                _roomProperties.SetProperty(PropertyPrefix + bot.Id, new object[] { bot.Position, bot.Model.Hp });
        }

        public void Dispose()
        {
            _bound = false;
        }
    }
}
