using System;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Interfaces
{
    public interface ICharacterModel
    {
        int Hp { get; set; }
        string Nickname { get; set; }
        Vector3 Position { get; set; }
        float MoveSpeedFactor { get; set; }
        Action<EHitType, EWeaponType, int, int, int[]> OnDie { get; set; }
        int MaxHp { get; set; }

        void Dispose();
        void SetHp(int v);
        void SetMoveDirection(Vector2 zero);
        void SetMoveSpeedFactor(float v);
        void SetPosition(object position, bool v);
    }
}
