/*
 * OnDie snaps the main camera to the local player's position, points the following camera at the
 * killer, and sends the bound view a nickname and weapon pair to show. It then subscribes Tick to
 * the Unity event mediator's per-frame update. Tick counts down Duration seconds, then stops
 * following, hides the panel, unsubscribes itself and runs the finish callback. BinderInitialize
 * and Initialize must both run before OnDie, since it uses the binder and the local player.
 */
using System;
using System.Collections.Generic;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.FollowingCamera.Interfaces;
using ShooterEngine.GameCore.Game.Common.KillCamera.Enum;
using ShooterEngine.GameCore.Game.Common.KillCamera.Interface;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.KillCamera.Controller
{
    /// <summary>
    /// After the local player dies, turns the main camera from the player towards the killer and
    /// keeps it on them for a few seconds, with the killer's name and weapon on the screen, then
    /// hands control back through the finish callback.
    /// </summary>
    public class KillCameraController : IKillCameraController
    {
        /// <summary>
        /// Seconds the camera stays on the killer; each OnDie restarts the countdown from this
        /// value.
        /// </summary>
        public const float Duration = 3f;

        private readonly IUnityEventMediator _unityEventMediator;
        private readonly ICharactersStorage _charactersStorage;
        private readonly IFollowingCamera _followingCamera;
        private IBinder<EKillCameraLogicUnit> _binder;
        private IPlayer _localPlayer;
        private Action _onFinish;
        private float _timeLeft;

        public KillCameraController(IUnityEventMediator unityEventMediator, ICharactersStorage charactersStorage, IFollowingCamera followingCamera)
        {
            _unityEventMediator = unityEventMediator;
            _charactersStorage = charactersStorage;
            _followingCamera = followingCamera;
        }

        public string KillerWeaponName { get; private set; }
        public bool WaitsForRespawn { get; private set; }

        public void BinderInitialize(IBinder<EKillCameraLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Initialize(IPlayer playerCharacter)
        {
            _localPlayer = playerCharacter;
        }

        public void OnDie(int damageOwnerId, string weaponName, bool waitsForRespawn, Action onFinishKillCamera)
        {
            KillerWeaponName = weaponName;
            WaitsForRespawn = waitsForRespawn;
            var killer = _charactersStorage.GetCharacterById(damageOwnerId);
            // A self-inflicted death leaves nothing to follow, so killer becomes null: Follow
            // receives null and the view gets an empty nickname.
            if (killer == _localPlayer)
                killer = null;
            Camera.main.transform.position = _localPlayer.Position;
            _followingCamera.Follow(killer);
            _binder.InvokeEvent(EKillCameraLogicUnit.Show, new KeyValuePair<string, string>(killer?.Nickname ?? "", weaponName));

            // _onFinish is non-null only while a countdown runs, so a second OnDie during the hold
            // does not subscribe Tick twice; it replaces the callback and restarts the timer, and
            // only the latest callback runs at the end.
            if (_onFinish == null)
                _unityEventMediator.OnUpdate += Tick;
            _onFinish = onFinishKillCamera;
            _timeLeft = Duration;
        }

        private void Tick(float deltaTime)
        {
            // Example: with frames of 0.02 s, the 3-second countdown ends after about 150 frames,
            // on the first frame where _timeLeft is 0 or below.
            _timeLeft -= deltaTime;
            if (_timeLeft > 0)
                return;

            _unityEventMediator.OnUpdate -= Tick;
            _followingCamera.Follow(null);
            _binder.InvokeEvent(EKillCameraLogicUnit.Hide);
            // The callback is cleared and Tick unsubscribed before it runs, so a callback that
            // calls OnDie again starts a fresh countdown instead of having it wiped.
            var onFinish = _onFinish;
            _onFinish = null;
            onFinish?.Invoke();
        }
    }
}
