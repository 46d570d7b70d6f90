/*
 * Shrinks the survival safe circle stage by stage from the loaded stage table. It damages living
 * characters outside the circle once per second of accumulated time. The view sends the centre
 * through the binder and receives each new radius. Initialize sets the start radius and resets the
 * clocks, Run hooks Tick into the per-frame update, and Dispose unhooks it. After the last stage,
 * the radius stays fixed and the last stage's damage keeps applying.
 */
using System.Linq;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Enums;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Controllers
{
    /// <summary>
    /// The safe circle of a survival match, centred where its view stands on the map. It shrinks
    /// stage by stage as the death area table says, the view following its size, and once a second
    /// every living character outside it loses the current stage's damage.
    /// </summary>
    public class DeathAreaController : IDeathAreaController
    {
        /// <summary>The death area's damage has no owner among the characters.</summary>
        public const int DamageOwnerId = 0;

        private readonly IUnityEventMediator _unityEventMediator;
        private readonly IDeathAreaDataProvider _deathAreaDataProvider;
        private readonly ICharactersStorage _charactersStorage;
        /// <summary>
        /// Progress through the stages: the index into the stage table, the seconds spent in the
        /// current stage, and the radius that stage started from.
        /// </summary>
        private int _stageIndex;
        private float _stageTime;
        private float _stageStartRadius;
        private float _timeToDamage;
        private bool _running;

        public DeathAreaController(IUnityEventMediator unityEventMediator, IDeathAreaDataProvider deathAreaDataProvider, ICharactersStorage charactersStorage)
        {
            _unityEventMediator = unityEventMediator;
            _deathAreaDataProvider = deathAreaDataProvider;
            _charactersStorage = charactersStorage;
        }

        private IBinder<EDeathAreaLogicUnit> _binder;

        public float Radius { get; private set; }
        public Vector3 Center { get; private set; }

        public void BinderInitialize(IBinder<EDeathAreaLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerVector3(EDeathAreaLogicUnit.SetCenter, center => Center = center);
        }

        public void Initialize(float startRadius)
        {
            Radius = _stageStartRadius = startRadius;
            _stageIndex = 0;
            _stageTime = 0;
            _timeToDamage = 1f;
        }

        public void Run()
        {
            // The flag keeps repeated Run calls from subscribing Tick twice, which would shrink
            // the circle and deal damage twice per frame.
            if (!_running)
                _unityEventMediator.OnUpdate += Tick;
            _running = true;
        }

        private void Tick(float deltaTime)
        {
            var stages = _deathAreaDataProvider.Stages;
            // Once every stage is done, the index passes the end and is clamped to the last entry,
            // so that entry's damage keeps applying.
            var stage = stages[System.Math.Min(_stageIndex, stages.Count - 1)];

            if (_stageIndex < stages.Count)
            {
                _stageTime += deltaTime;
                // With Delay 30, Duration 60, SizeScale 0.5 and a start radius of 100: at 60 s,
                // shrink is 0.5 and the radius is 100 × (1 − 0.5 × 0.5) = 75. At 90 s, shrink
                // reaches 1 and the radius is 50.
                var shrink = Mathf.Clamp01((_stageTime - (float)stage.Delay) / (float)stage.Duration);
                Radius = _stageStartRadius * (1f - shrink * (1f - (float)stage.SizeScale));
                _binder?.InvokeEvent(EDeathAreaLogicUnit.SetRadius, Radius);
                // The finished stage's final radius becomes the next stage's start, so scales
                // compound: two stages of 0.5 leave a quarter of the first radius.
                if (shrink >= 1f)
                {
                    _stageIndex++;
                    _stageTime = 0;
                    _stageStartRadius = Radius;
                }
            }

            // The damage clock starts from the 1 second set in Initialize. Adding 1 instead of
            // resetting keeps the leftover fraction, so hits stay one second apart on average.
            _timeToDamage -= deltaTime;
            if (_timeToDamage > 0)
                return;

            _timeToDamage += 1f;
            // ToList takes a snapshot, so a death caused here cannot change the collection while
            // it is being walked.
            foreach (var character in _charactersStorage.GetCharacters().Where(character => character.Model.IsLive).ToList())
            {
                // The distance is measured in 3D, so height above the centre also counts.
                if (Vector3.Distance(character.Position, Center) > Radius)
                    character.Model.TakeDamage(stage.DamagePerSecond, EHitType.Normal, EWeaponType.Melee, 0, DamageOwnerId);
            }
        }

        public void Dispose()
        {
            if (_running)
                _unityEventMediator.OnUpdate -= Tick;
            _running = false;
        }
    }
}
