using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.DamageIndicator.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.Controllers
{
    /// <summary>
    /// After each hit on the local player, shows for a moment where the one who hit them stands: an
    /// angle clockwise from the way the player faces, 0 ahead, 90 to the right, 180 behind.
    /// </summary>
    public class DamageIndicatorController : IDamageIndicator
    {
        public const float ShowTime = 1f;

        private readonly ICharactersStorage _charactersStorage;
        private readonly IUnityEventMediator _unityEventMediator;
        private IBinder<EDamageIndicatorLogicUnit> _binder;
        private IPlayer _localPlayer;
        private float _timeLeft;

        public DamageIndicatorController(ICharactersStorage charactersStorage, IUnityEventMediator unityEventMediator)
        {
            _charactersStorage = charactersStorage;
            _unityEventMediator = unityEventMediator;
        }

        public void BinderInitialize(IBinder<EDamageIndicatorLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Initialize(IPlayer playerCharacter)
        {
            _localPlayer = playerCharacter;
            _localPlayer.AvatarHittingController.OnHit += OnHit;
            _binder.InvokeEvent(EDamageIndicatorLogicUnit.Hide);
        }

        /// <summary>Hits with no one to point at, such as the death area's or the player's own, show nothing.</summary>
        private void OnHit(object damage)
        {
            var attacker = _charactersStorage.GetCharacterById(_localPlayer.Model.LastDamageOwnerId);
            if (attacker == null || attacker == _localPlayer)
                return;

            var direction = Quaternion.Inverse(_localPlayer.AvatarTransformPoints.transform.rotation) * (attacker.Position - _localPlayer.Position);
            direction.y = 0;
            _binder.InvokeEvent(EDamageIndicatorLogicUnit.Show, Quaternion.LookRotation(direction).eulerAngles.y);

            if (_timeLeft <= 0)
                _unityEventMediator.OnUpdate += Tick;
            _timeLeft = ShowTime;
        }

        private void Tick(float deltaTime)
        {
            _timeLeft -= deltaTime;
            if (_timeLeft > 0)
                return;

            _unityEventMediator.OnUpdate -= Tick;
            _binder.InvokeEvent(EDamageIndicatorLogicUnit.Hide);
        }
    }
}
