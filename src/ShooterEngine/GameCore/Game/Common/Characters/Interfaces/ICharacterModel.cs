using System;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Interfaces
{
    /// <summary>A character's state: health, position and movement.</summary>
    public interface ICharacterModel
    {
        int Hp { get; }
        int MaxHp { get; }
        bool IsLive { get; }
        string Nickname { get; }
        /// <summary>The id of whoever dealt the latest damage.</summary>
        int LastDamageOwnerId { get; }
        Vector3 Position { get; }
        float MoveSpeedFactor { get; }
        Vector2 MoveDirection { get; }

        /// <summary>Hit type, weapon type, killer id, weapon id and the ids of the other damage dealers.</summary>
        event Action<EHitType, EWeaponType, int, int, int[]> OnDie;

        void Dispose();
        void SetHp(int hp);
        void SetMoveDirection(Vector2 direction);
        void SetMoveSpeedFactor(float moveSpeedFactor);
        void SetPosition(Vector3 position, bool teleport);
        void TakeDamage(int damage, EHitType hitType, EWeaponType weaponType, int weaponId, int damageOwnerId);
    }
}
