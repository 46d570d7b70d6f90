/*
 * Declares a bot character that carries its own inventory and avatar controllers, receives a view
 * from outside, and is placed in the match through Spawn.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBot : ICharacter
    {
        IInventory Inventory { get; }
        IAvatarsContainer AvatarsContainer { get; }

        void SetView(GameObject view);
        void Spawn(SpawnPointInfo spawnPoint);
    }
}
