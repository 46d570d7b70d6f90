using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    /// <summary>
    /// Plays the deathmatch bots. Once a second each living bot shoots the nearest living character
    /// in range that is not invulnerable. A bot that falls comes back on a free spawn
    /// point a few seconds later.
    /// </summary>
    public class BotDeathmatchController : IBotDeathmatchController
    {
        public const float ShotInterval = 1f;
        public const float ShotRange = 50f;
        public const int ShotDamage = 10;
        public const float RespawnDelay = 5f;

        private readonly IUnityEventMediator _unityEventMediator;
        private readonly IBotMediator _botMediator;
        private readonly IBotSpawner _botSpawner;
        private readonly ICharactersStorage _charactersStorage;
        private readonly IWeaponDataProvider _weaponDataProvider;
        private readonly Dictionary<IBot, float> _timeToAct = new Dictionary<IBot, float>();

        public BotDeathmatchController(IUnityEventMediator unityEventMediator, IBotMediator botMediator, IBotSpawner botSpawner,
            ICharactersStorage charactersStorage, IWeaponDataProvider weaponDataProvider)
        {
            _unityEventMediator = unityEventMediator;
            _botMediator = botMediator;
            _botSpawner = botSpawner;
            _charactersStorage = charactersStorage;
            _weaponDataProvider = weaponDataProvider;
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
                        ShootNearest(bot, _charactersStorage, _weaponDataProvider);
                    else
                        _botSpawner.SpawnBot(bot);
                    timeToAct = ShotInterval;
                }

                _timeToAct[bot] = timeToAct;
            }
        }

        /// <summary>One shot of a bot: at the nearest living character in range that can be hurt, with the bot's current weapon.</summary>
        public static void ShootNearest(IBot bot, ICharactersStorage charactersStorage, IWeaponDataProvider weaponDataProvider)
        {
            var target = charactersStorage.GetCharacters()
                .Where(character => character != bot && character.Model.IsLive && character.AvatarHittingController?.IsInvulnerability != true && character.AvatarHittingController?.TakesDamage != false)
                .Where(character => Vector3.Distance(character.Position, bot.Position) <= ShotRange)
                .OrderBy(character => Vector3.Distance(character.Position, bot.Position))
                .FirstOrDefault();
            var weapon = bot.WeaponsContainer.CurrentWeapon;
            if (target == null || weapon == null)
                return;

            var weaponId = weaponDataProvider.GetWeaponData(weapon.ToString()).Id;
            target.Model.TakeDamage(ShotDamage, EHitType.Normal, EWeaponType.Melee, weaponId, bot.Id);
        }

        public void Dispose()
        {
            _unityEventMediator.OnUpdate -= Tick;
            _timeToAct.Clear();
        }
    }
}
