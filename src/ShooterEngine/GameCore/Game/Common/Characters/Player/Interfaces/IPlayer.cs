using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using System;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces
{
    public interface IPlayer
    {
        IWeaponsContainer WeaponsContainer { get; }
        ICharacterModel Model { get; }
        AvatarTransformPoints AvatarTransformPoints { get; }
        IAvatarsContainer AvatarsContainer { get; }
        INetworkContainer NetworkContainer { get; }
        IStatisticContainer StatisticContainer { get; }
        int Id { get; }
        IAvatarHittingController AvatarHittingController { get; }
        IInventory Inventory { get; }

        event Action OnDispose;

        IPlayer Build(ICharactersStorage charactersStorage);
        void Die();
        void SetAvatarTransformPoints(AvatarTransformPoints avatarTransformPoints);
        void SetCameraControllerType(ECameraControllerType cameraControllerType);
        void Spawn();
        void StartInvulnerability();
    }
}
