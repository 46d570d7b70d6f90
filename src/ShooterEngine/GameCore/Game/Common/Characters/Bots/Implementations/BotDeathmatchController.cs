using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    /// <summary>
    /// Plays the deathmatch bots. Once a second each living bot shoots the nearest living character
    /// in range that is not invulnerable, with its weapon and the stray the dispersion table gives,
    /// and reloads when the magazine is empty. A bot that falls comes back on a free spawn
    /// point a few seconds later.
    /// </summary>
    public class BotDeathmatchController : IBotDeathmatchController
    {
        public const float ShotInterval = 1f;
        public const float ShotRange = 50f;
        public const float RespawnDelay = 5f;

        private readonly IUnityEventMediator _unityEventMediator;
        private readonly IBotMediator _botMediator;
        private readonly IBotSpawner _botSpawner;
        private readonly ICharactersStorage _charactersStorage;
        private readonly IBotsDispersionDataProvider _botsDispersionDataProvider;
        private readonly Dictionary<IBot, float> _timeToAct = new Dictionary<IBot, float>();

        public BotDeathmatchController(IUnityEventMediator unityEventMediator, IBotMediator botMediator, IBotSpawner botSpawner,
            ICharactersStorage charactersStorage, IBotsDispersionDataProvider botsDispersionDataProvider)
        {
            _unityEventMediator = unityEventMediator;
            _botMediator = botMediator;
            _botSpawner = botSpawner;
            _charactersStorage = charactersStorage;
            _botsDispersionDataProvider = botsDispersionDataProvider;
        }

        public void Initialization()
        {
            _unityEventMediator.OnUpdate += Tick;
        }

        private void Tick(float deltaTime)
        {
            foreach (var bot in _botMediator.Bots.ToList())
            {
                if (!_timeToAct.TryGetValue(bot, out var timeToAct))
                {
                    timeToAct = ShotInterval;
                    bot.Model.OnDie += (hitType, weaponType, killerId, weaponId, assists) => _timeToAct[bot] = RespawnDelay;
                }

                timeToAct -= deltaTime;
                if (timeToAct <= 0)
                {
                    if (bot.Model.IsLive)
                        ShootNearest(bot, _charactersStorage, _botsDispersionDataProvider);
                    else
                        _botSpawner.SpawnBot(bot);
                    timeToAct = ShotInterval;
                }

                _timeToAct[bot] = timeToAct;
            }
        }

        /// <summary>One shot of a bot: its current weapon turns to the nearest living character in range that can be hurt and fires; an empty magazine is reloaded instead.</summary>
        public static void ShootNearest(IBot bot, ICharactersStorage charactersStorage, IBotsDispersionDataProvider botsDispersionDataProvider)
        {
            var target = charactersStorage.GetCharacters()
                .Where(character => character != bot && character.Model.IsLive && character.AvatarHittingController?.IsInvulnerability != true && character.AvatarHittingController?.TakesDamage != false)
                .Where(character => Vector3.Distance(character.Position, bot.Position) <= ShotRange)
                .OrderBy(character => Vector3.Distance(character.Position, bot.Position))
                .FirstOrDefault();
            var weapon = bot.WeaponsContainer.CurrentWeapon;
            if (target == null || weapon == null)
                return;

            weapon.SetLookAtPosition(target.Position);
            if (!weapon.Shot(botsDispersionDataProvider.GetRandomDispersion()))
                weapon.Reload();
        }

        public void Dispose()
        {
            _unityEventMediator.OnUpdate -= Tick;
            _timeToAct.Clear();
        }
    }
}
