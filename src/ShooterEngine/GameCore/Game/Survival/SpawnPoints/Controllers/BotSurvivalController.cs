/*
 * Drives the survival bots from the airplane jump onward. StartFlight subscribes to the airplane's
 * jump area signal. The first signal spawns every bot at a random spot around the jump point and
 * starts a per-frame tick. The tick counts down each bot's shot timer and fires at the nearest
 * target through the deathmatch bot helper. Bots leave the timer table when they die or leave the
 * bot mediator.
 */
using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers
{
    /// <summary>
    /// Plays the survival bots. They all jump as the airplane reaches the jump area and land
    /// scattered on the ground below it; from then on each living bot shoots once a second, as
    /// deathmatch bots do. A bot that falls stays down: survival has no second life.
    /// </summary>
    public class BotSurvivalController : IBotSurvivalController
    {
        public const float LandingSpread = 40f;

        private readonly IBotMediator _botMediator;
        private readonly ICharactersStorage _charactersStorage;
        private readonly IBotsDispersionDataProvider _botsDispersionDataProvider;
        private readonly IUnityEventMediator _unityEventMediator;
        private readonly Dictionary<IBot, float> _timeToShoot = new Dictionary<IBot, float>();
        private IAirplaneController _airplaneController;

        public BotSurvivalController(IBotMediator botMediator, ICharactersStorage charactersStorage, IBotsDispersionDataProvider botsDispersionDataProvider, IUnityEventMediator unityEventMediator)
        {
            _botMediator = botMediator;
            _charactersStorage = charactersStorage;
            _botsDispersionDataProvider = botsDispersionDataProvider;
            _unityEventMediator = unityEventMediator;
        }

        public void StartFlight(IAirplaneController airplaneController)
        {
            _airplaneController = airplaneController;
            _airplaneController.OnJumpArea += OnJumpArea;
        }

        private void OnJumpArea(bool inArea)
        {
            // Unsubscribing first makes the first signal, entry into the jump area, the only one
            // this handles.
            _airplaneController.OnJumpArea -= OnJumpArea;
            var jumpPoint = _airplaneController.GetJumpPoint();
            foreach (var bot in _botMediator.Bots.ToList())
            {
                var landing = jumpPoint;
                // SpawnPointInfo is a struct, so each copy changes only its own position. The bot
                // lands at y = 0, up to 40 units from the jump point on x and z, and keeps the
                // jump point's rotation and id.
                landing.Position = new Vector3(jumpPoint.Position.x + Random.Range(-LandingSpread, LandingSpread), 0f, jumpPoint.Position.z + Random.Range(-LandingSpread, LandingSpread));
                bot.Spawn(landing);
                // On death the bot leaves the timer table, and that is what stops it shooting.
                bot.Model.OnDie += (hitType, weaponType, killerId, weaponId, assists) => _timeToShoot.Remove(bot);
                // The first shot comes one full interval after landing.
                _timeToShoot[bot] = BotDeathmatchController.ShotInterval;
            }

            _unityEventMediator.OnUpdate += Tick;
        }

        private void Tick(float deltaTime)
        {
            // The keys are copied so entries can be removed during the loop. The check below skips
            // a bot whose entry a death handler removed earlier in this same pass.
            foreach (var bot in _timeToShoot.Keys.ToList())
            {
                if (!_timeToShoot.ContainsKey(bot))
                    continue;

                // A bot no longer held by the mediator is dropped without shooting.
                if (!_botMediator.Bots.Contains(bot))
                {
                    _timeToShoot.Remove(bot);
                    continue;
                }

                _timeToShoot[bot] -= deltaTime;
                if (_timeToShoot[bot] > 0)
                    continue;

                // The timer is reset rather than added to, so any overshoot from the frame is
                // lost.
                _timeToShoot[bot] = BotDeathmatchController.ShotInterval;
                BotDeathmatchController.ShootNearest(bot, _charactersStorage, _botsDispersionDataProvider);
            }
        }
    }
}
