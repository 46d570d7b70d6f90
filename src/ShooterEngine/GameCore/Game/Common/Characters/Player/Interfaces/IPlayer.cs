/*
 * A character with the local player's extras: avatar and network containers, a camera mode and a
 * dispose event.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using System;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces
{
    /// <summary>
    /// PlayerKillsAndDeathsSaver compares dead characters with its IPlayer by reference, so the
    /// same object must reach both.
    /// </summary>
    public interface IPlayer : ICharacter
    {
        IAvatarsContainer AvatarsContainer { get; }
        INetworkContainer NetworkContainer { get; }
        ECameraControllerType CameraControllerType { get; }
        /// <summary>
        /// Redeclares ICharacter.Inventory with the same type, hiding the base member for
        /// IPlayer-typed references.
        /// </summary>
        IInventory Inventory { get; }

        event Action OnDispose;

        IPlayer Build(ICharactersStorage charactersStorage);
        void SetAvatarTransformPoints(AvatarTransformPoints avatarTransformPoints);
        void SetCameraControllerType(ECameraControllerType cameraControllerType);
        void Spawn();
        void StartInvulnerability();
    }
}
