/*
 * Keeps the list of active bots and wires each one into the shared character storage and the
 * per-frame update mediator. AddBot and RemoveBot mirror each other: the two avatar controllers
 * registered on add are unregistered on remove.
 */
using System.Collections.Generic;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    /// <summary>Enters built bots into the match: the character storage, the per-frame updates of their avatars, and their fall when their model dies. Removing a bot undoes the first two and disposes it.</summary>
    public class BotMediator : IBotMediator
    {
        private readonly ICharactersStorage _charactersStorage;
        private readonly IUnityEventMediator _unityEventMediator;
        private readonly List<IBot> _bots = new List<IBot>();

        public BotMediator(ICharactersStorage charactersStorage, IUnityEventMediator unityEventMediator)
        {
            _charactersStorage = charactersStorage;
            _unityEventMediator = unityEventMediator;
        }

        /// <summary>
        /// Exposes the live list, not a copy; callers that remove bots while looping must enumerate
        /// a snapshot.
        /// </summary>
        public IEnumerable<IBot> Bots => _bots;

        public void AddBot(IBot bot)
        {
            _bots.Add(bot);
            _charactersStorage.AddCharacter(bot);
            _unityEventMediator.Register(bot.AvatarsContainer.AvatarAnimationController);
            _unityEventMediator.Register(bot.AvatarsContainer.AvatarHittingController);
            bot.Model.OnDie += (hitType, weaponType, killerId, weaponId, assists) => bot.Die();
        }

        public void RemoveBot(IBot bot)
        {
            // A bot that was never added, or was already removed, is left untouched, so storage
            // and update registrations are undone only once.
            if (!_bots.Remove(bot))
                return;

            _charactersStorage.RemoveCharacter(bot);
            _unityEventMediator.UnRegister(bot.AvatarsContainer.AvatarAnimationController);
            _unityEventMediator.UnRegister(bot.AvatarsContainer.AvatarHittingController);
            // Disposal comes last, after every registration that refers to the bot has been
            // dropped.
            bot.Dispose();
        }
    }
}
