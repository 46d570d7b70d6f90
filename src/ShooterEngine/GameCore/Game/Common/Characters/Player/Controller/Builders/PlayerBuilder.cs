/*
 * Builds player characters from spawned view objects, giving each an avatar container, a network
 * container, a default weapon plus further weapons, and statistics, then registers it in the
 * shared character storage. Remote players are built automatically whenever the network provider
 * reports a new object, and a destroyed object's id is used to find and dispose the matching
 * character. Local and remote builds follow the same order of steps but differ in their details.
 * The local player gets danger values and a red hit overlay. Remote players start hidden and use a
 * third-person camera. The unity event mediator registrations made here are undone by the player's
 * OnDispose handlers.
 */
using Engine.Extensions.Unity.Interfaces;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.Builders;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using ShooterEngine.GameCore.Shared;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller.Builders
{
    public class PlayerBuilder : IPlayerBuilder
    {
        /// <summary>
        /// Every player, local or remote, gets a weapon made from this name as its default before
        /// the weapons container builder adds the rest.
        /// </summary>
        private const string DefaultWeaponName = "Fistattack";
        
        private readonly IPlayerFactory _playerFactory;
        private readonly IAvatarsContainerBuilder _avatarsContainerBuilder;
        private readonly IWeaponsContainerBuilder _weaponsContainerBuilder;
        private readonly IPlayerNetworkContainerBuilder _playerNetworkContainerBuilder;
        private readonly INetworkObjectEventProvider _networkObjectEventProvider;
        private readonly SharedData _sharedData;
        
        private readonly ICharactersStorage _charactersStorage;
        
        private readonly IUnityEventMediator _unityEventMediator;
        
        private readonly IWeaponFactory _weaponFactory;
        private readonly IHittingScreenDrawable _hittingScreenDrawable;

        public PlayerBuilder(
            IPlayerFactory playerFactory, 
            IAvatarsContainerBuilder avatarsContainerBuilder, 
            IWeaponsContainerBuilder weaponsContainerBuilder, 
            IPlayerNetworkContainerBuilder playerNetworkContainerBuilder,
            ICharactersStorage charactersStorage, 
            IUnityEventMediator unityEventMediator, 
            IWeaponFactory weaponFactory,
            IHittingScreenDrawable hittingScreenDrawable,
            INetworkObjectEventProvider networkObjectEventProvider,
            SharedData sharedData)
        {
            _playerFactory = playerFactory;
            _avatarsContainerBuilder = avatarsContainerBuilder;
            _weaponsContainerBuilder = weaponsContainerBuilder;
            _playerNetworkContainerBuilder = playerNetworkContainerBuilder;
            _charactersStorage = charactersStorage;
            _unityEventMediator = unityEventMediator;
            _weaponFactory = weaponFactory;
            _hittingScreenDrawable = hittingScreenDrawable;
            _networkObjectEventProvider = networkObjectEventProvider;
            _sharedData = sharedData;
        }

        public void Initialization()
        {
            // Every networked object reported as created is built as a remote player; the local
            // player is built only through an explicit BuildLocalPlayer call.
            _networkObjectEventProvider.OnNetworkObjectCreated += (nickname, go) => BuildRemotePlayer(nickname, go);
            _networkObjectEventProvider.OnNetworkOjectDestroyed += OnNetworkOjectDestroyed;
        }

        /// <summary>
        /// The GameObject and isLocal flag are ignored and the id alone selects the character. An
        /// unknown id, including one already removed by Player.Dispose, makes this a no-op.
        /// </summary>
        private void OnNetworkOjectDestroyed(GameObject go, int id, bool isLocal)
        {
            var character = _charactersStorage.GetCharacterById(id);

            if (character == null)
                return;
            
            character.Dispose();
        }

        public IPlayer BuildLocalPlayer(string nickname, GameObject playerView)
        {
            var player = _playerFactory.CreatePlayer(nickname, true);
            player.SetAvatarTransformPoints(playerView.GetComponent<AvatarTransformPoints>());

            playerView.name = $"Player_{player.Model.Nickname}_LOCAL";
            // Moves the view to the first position among its siblings in the scene hierarchy.
            playerView.transform.SetAsFirstSibling();

            _avatarsContainerBuilder.BuildLocalAvatarsContainer(player, playerView);
            // The network container has to exist before the statistic container reads
            // NetworkContainer.NetworkPlayerProperties further down.
            _playerNetworkContainerBuilder.BuildNetworkWithPlayer(player, playerView);

            // AvatarHittingController is read through AvatarsContainer, so this call has to follow
            // the avatar container build.
            player.AvatarHittingController.Initialize();

            var defaultWeapon = _weaponFactory.CreateWeapon(DefaultWeaponName, player);
            player.WeaponsContainer.SetDefaultWeapon(defaultWeapon);

            _weaponsContainerBuilder.BuildLocalPlayerWeapons(player);
            
            player.StatisticContainer.SetNetworkPlayerProperties(player.NetworkContainer.NetworkPlayerProperties);
            player.StatisticContainer.SetInternalDanger(_sharedData.PlayerDangerInternal);
            player.StatisticContainer.SetPublicDanger(_sharedData.PlayerDangerPublic);
            
            // Only the local player drives the red hit overlay, and the hit argument is ignored.
            player.AvatarsContainer.AvatarHittingController.OnHit += i =>
            {
                _hittingScreenDrawable.Hit();
            };
            
            _unityEventMediator.Register(player.AvatarsContainer.AvatarAnimationController);
            _unityEventMediator.Register(player.AvatarsContainer.AvatarHittingController);

            // Runs from Player.Dispose after the player has left the storage. It undoes both
            // mediator registrations and clears this player's networked properties.
            player.OnDispose += () =>
            {
                _unityEventMediator.UnRegister(player.AvatarsContainer.AvatarAnimationController);
                _unityEventMediator.UnRegister(player.AvatarsContainer.AvatarHittingController);
                
                player.NetworkContainer.NetworkPlayerProperties.ClearProperties();
            };

            BuildDebugInfoPlayer(player);
            // Build adds the player to the storage, which is what lets OnNetworkOjectDestroyed
            // find and dispose it later.
            return player.Build(_charactersStorage);
        }

        /// <summary>
        /// Mirrors BuildLocalPlayer, except that no danger values or hit overlay are set. The view
        /// name has no _LOCAL suffix, and only the animation controller joins the event mediator.
        /// </summary>
        public IPlayer BuildRemotePlayer(string nickname, GameObject playerView)
        {
            var player = _playerFactory.CreatePlayer(nickname, false);
            player.SetAvatarTransformPoints(playerView.GetComponent<AvatarTransformPoints>());

            playerView.name = $"Player_{player.Model.Nickname}";
            playerView.transform.SetAsFirstSibling();

            _avatarsContainerBuilder.BuildRemoteAvatarsContainer(player, playerView);
            _playerNetworkContainerBuilder.BuildNetworkWithPlayer(player, playerView);

            player.AvatarHittingController.Initialize();
            
            var defaultWeapon = _weaponFactory.CreateWeapon(DefaultWeaponName, player);
            player.WeaponsContainer.SetDefaultWeapon(defaultWeapon);
            
            _weaponsContainerBuilder.BuildRemotePlayerWeapons(player);

            player.StatisticContainer.SetNetworkPlayerProperties(player.NetworkContainer.NetworkPlayerProperties);
            
            // Remote players start without visible weapons, avatar or collision.
            // PlayerSpawnerBehavior.ShowRemotePlayers turns these back on when the local player
            // spawns.
            player.WeaponsContainer.SetWeaponsVisibleState(false);
            player.AvatarsContainer.AvatarController.SetVisible(false);
            player.AvatarsContainer.AvatarController.SetCollisionState(false);
            player.SetCameraControllerType(ECameraControllerType.ThirdPerson);
            
            // Only the animation controller is registered for remote players, so it is the only
            // one unregistered on dispose.
            _unityEventMediator.Register(player.AvatarsContainer.AvatarAnimationController);

            player.OnDispose += () =>
            {
                _unityEventMediator.UnRegister(player.AvatarsContainer.AvatarAnimationController);
            };

            BuildDebugInfoPlayer(player);
            
            return player.Build(_charactersStorage);
        }

        private void BuildDebugInfoPlayer(IPlayer player)
        {
        }
    }
}
