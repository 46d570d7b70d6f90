/*
 * The shared character contract read by the decals, the crosshair hit mark and the kills and
 * deaths saver.
 */
using System;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Interfaces
{
    /// <summary>Anything that lives in a match: the local and remote players and the bots.</summary>
    public interface ICharacter
    {
        /// <summary>
        /// Compared with killer ids and damage owner ids to tell who dealt a kill or a hit.
        /// </summary>
        int Id { get; }
        bool IsLocal { get; }
        AvatarTransformPoints AvatarTransformPoints { get; }
        bool IsBot { get; }
        /// <summary>
        /// May be null; CrosshairHitController skips characters without one.
        /// </summary>
        IAvatarHittingController AvatarHittingController { get; }
        IWeaponsContainer WeaponsContainer { get; }
        IInventory Inventory { get; }
        string Nickname { get; }
        /// <summary>
        /// World position used for distance checks and decal placement.
        /// </summary>
        Vector3 Position { get; }
        ICharacterModel Model { get; }
        IStatisticContainer StatisticContainer { get; }

        event Action OnDie;

        void Die();
        void Dispose();
    }
}
