/*
 * Holds one player's model, containers, inventory and statistics, and turns spawn, death,
 * invulnerability and disposal into calls on those parts. Build puts the player into the character
 * storage, and Dispose later takes it out and releases every part. Die and Spawn switch animation,
 * collision and weapon visibility in opposite directions and then raise their events. Aim-state
 * changes from the weapons container adjust the model's move speed factor.
 */
using System;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Containers;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using ShooterEngine.General.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller
{
    public class Player : IPlayer
    {
        /// <summary>
        /// Added to or subtracted from the move speed factor each time aiming changes. For example,
        /// 1.0 becomes 0.7 when aiming starts and returns to 1.0 when it stops.
        /// </summary>
        private const float SlowSpeedDelta = 0.3f;
        /// <summary>
        /// Seconds of both damage invulnerability and avatar flashing after StartInvulnerability.
        /// </summary>
        private const float InvulnerabilityTime = 3.0f;
        
        private ICharactersStorage _charactersStorage;
        public event Action OnDie;
        public event Action OnSpawn;
        public event Action OnDispose;
        
        public ICharacterModel Model { get; }

        public IStatisticContainer StatisticContainer { get; }

        public IInventory Inventory { get; }
        
        public AvatarTransformPoints AvatarTransformPoints { get; private set; }

        public INetworkContainer NetworkContainer { get; }
        public IAvatarsContainer AvatarsContainer { get; }
        public IWeaponsContainer WeaponsContainer { get; }
        
        public ECameraControllerType CameraControllerType { get; private set; }

        public IAvatarAnimationController AvatarAnimationController => AvatarsContainer.AvatarAnimationController;
        
        /// <summary>
        /// StatisticContainer is always created here rather than passed in. The weapons container
        /// is told its owner, and its aim-state changes are routed to the speed factor.
        /// </summary>
        public Player(bool isLocal, ICharacterModel model, INetworkContainer networkContainer, IAvatarsContainer avatarsContainer, IWeaponsContainer weaponsContainer, IInventory inventory)
        {
            Model = model;
            IsLocal = isLocal;
            
            StatisticContainer = new StatisticContainer();

            NetworkContainer = networkContainer;
            AvatarsContainer = avatarsContainer;
            WeaponsContainer = weaponsContainer;
            Inventory = inventory;
            
            WeaponsContainer.SetOwner(this);
            WeaponsContainer.OnChangeAimState += OnChangeAimState;
        }

        public bool IsLocal { get; }
        public bool IsBot => false;
        
        /// <summary>
        /// Die sets Hp to 0, so a dead player reads as not alive until Hp is set again.
        /// </summary>
        public bool IsLive => Model.Hp > 0;

        public bool IsInvulnerability => AvatarHittingController.IsInvulnerability;

        /// <summary>
        /// Id and NetworkdId return the same value, so the character id is the network id.
        /// </summary>
        public int Id => NetworkContainer.NetworkdId;
        public int NetworkdId => NetworkContainer.NetworkdId;
        public string Nickname => Model.Nickname;
        public Vector3 Position => Model.Position;

        public IAvatarHittingController AvatarHittingController => AvatarsContainer.AvatarHittingController;

        /// <summary>
        /// Must be called before Dispose, which removes the player from the storage saved here.
        /// </summary>
        public IPlayer Build(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
            _charactersStorage.AddCharacter(this);

            return this;
        }
        
        public void SetAvatarTransformPoints(AvatarTransformPoints avatarTransformPoints)
        {
            AvatarTransformPoints = avatarTransformPoints;
        }

        public void SetCameraControllerType(ECameraControllerType cameraControllerType)
        {
            CameraControllerType = cameraControllerType;
        }

        public void StartInvulnerability()
        {
            AvatarsContainer.AvatarHittingController.SetInvulnerability(InvulnerabilityTime);
            AvatarsContainer.AvatarController.SetFlashing(InvulnerabilityTime);
        }

        /// <summary>
        /// Passes zero durations to end invulnerability and flashing at once.
        /// </summary>
        public void BreakInvulnerability()
        {
            AvatarsContainer.AvatarHittingController.SetInvulnerability(0);
            AvatarsContainer.AvatarController.SetFlashing(0);
        }

        /// <summary>
        /// The factor returns to its start only if each true state is followed by a false one; two
        /// true states in a row lower it by 0.6.
        /// </summary>
        private void OnChangeAimState(bool state)
        {
            var deltaSpeed = (state ? -SlowSpeedDelta : SlowSpeedDelta);

            Model.SetMoveSpeedFactor(Model.MoveSpeedFactor + deltaSpeed);
        }

        /// <summary>
        /// Also plays the die animation, removes collision and hides weapons, but leaves the avatar
        /// visible. OnDie listeners run last.
        /// </summary>
        public void Die()
        {
            Model.SetHp(0);
            AvatarsContainer.AvatarAnimationController.SetAnimationState(EAnimationType.Die, true);
            AvatarsContainer.AvatarController.SetCollisionState(false);
            WeaponsContainer.SetWeaponsVisibleState(false);
            
            OnDie?.Invoke();
        }

        /// <summary>
        /// Undoes Die's animation, collision and weapon changes and also makes the avatar visible.
        /// Hp is not set here, because PlayerSpawnerBehavior sets it before calling this.
        /// </summary>
        public void Spawn()
        {
            if (IsLocal)
            {
                AvatarsContainer.AvatarCameraController.SetFovState(ECameraFovState.Normal);
            }
            
            AvatarsContainer.AvatarAnimationController.SetAnimationState(EAnimationType.Die, false);
            AvatarsContainer.AvatarController.SetCollisionState(true);
            AvatarsContainer.AvatarController.SetVisible(true);
            WeaponsContainer.SetWeaponsVisibleState(true);
            
            OnSpawn?.Invoke();
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// The order matters. The player leaves the storage first. Then the OnDispose handlers from
        /// the builder unregister from the mediator while the avatar controllers still exist. All
        /// listeners are then dropped so none fire again, and only after that are the parts
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            _charactersStorage.RemoveCharacter(this);
            
            OnDispose?.Invoke();

            OnDie = null;
            OnSpawn = null;
            OnDispose = null;
            
            Model.Dispose();
            StatisticContainer.Dispose();
            WeaponsContainer.Dispose();
            // NetworkModelSync may be null, so it is disposed only when present.
            NetworkContainer.NetworkModelSync?.Dispose();
            AvatarsContainer.AvatarHittingController.Dispose();
            AvatarsContainer.AvatarController.Dispose();
            
            Inventory.Dispose();
        }
    }
}
