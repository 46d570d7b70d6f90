/*
 * Holds a character's health, movement state and the ids of those who damaged it since it was last
 * at full health. TakeDamage lowers hp and, on the killing hit, raises OnDie with the killer id
 * and the other damagers as assists; SetHp sets hp directly without raising anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Containers
{
    public class CharacterModel : ICharacterModel
    {
        private readonly HashSet<int> _damageOwners = new HashSet<int>();

        public CharacterModel(string nickname, int hp, int maxHp)
        {
            Nickname = nickname;
            Hp = hp;
            MaxHp = maxHp;
        }

        public event Action<EHitType, EWeaponType, int, int, int[]> OnDie;

        public int Hp { get; private set; }
        public int MaxHp { get; }
        public bool IsLive => Hp > 0;
        public string Nickname { get; }
        public int LastDamageOwnerId { get; private set; }
        public Vector3 Position { get; private set; }
        public Vector2 MoveDirection { get; private set; }
        public float MoveSpeedFactor { get; private set; } = 1f;

        public void SetHp(int hp)
        {
            // Hp is clamped to 0..MaxHp, so with MaxHp 100 a call with 150 stores 100 and one with
            // -5 stores 0; a full heal forgets past damagers, so they earn no later assist.
            Hp = Mathf.Clamp(hp, 0, MaxHp);
            if (Hp == MaxHp)
                _damageOwners.Clear();
        }

        /// <summary>Damage to a dead character is ignored; the hit that takes the last hp raises OnDie once.</summary>
        public void TakeDamage(int damage, EHitType hitType, EWeaponType weaponType, int weaponId, int damageOwnerId)
        {
            if (!IsLive)
                return;

            Hp = Mathf.Max(0, Hp - damage);
            LastDamageOwnerId = damageOwnerId;
            _damageOwners.Add(damageOwnerId);
            if (IsLive)
                return;

            // The killer is left out of its own assists; e.g. damagers {3, 7} with a killing hit
            // by 7 give killer 7 and assists [3].
            var assists = _damageOwners.Where(id => id != damageOwnerId).ToArray();
            // Cleared before OnDie is raised, so the next life starts with no damagers even if a
            // handler sets hp again.
            _damageOwners.Clear();
            OnDie?.Invoke(hitType, weaponType, damageOwnerId, weaponId, assists);
        }

        public void SetPosition(Vector3 position, bool teleport)
        {
            Position = position;
        }

        public void SetMoveDirection(Vector2 direction)
        {
            MoveDirection = direction;
        }

        public void SetMoveSpeedFactor(float moveSpeedFactor)
        {
            MoveSpeedFactor = moveSpeedFactor;
        }

        public void Dispose()
        {
            OnDie = null;
        }
    }
}
