using System;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Interfaces
{
    public interface ICharacter
    {
        bool IsLocal { get; set; }
        object AvatarHittingController { get; set; }
        object WeaponsContainer { get; set; }
        object Nickname { get; set; }
        Vector3 Position { get; set; }
        object Model { get; set; }
        Action OnDie { get; set; }
    }
}
