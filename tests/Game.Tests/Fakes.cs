using System;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Containers;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using UnityEngine;

namespace Game.Tests
{
    /// <summary>A character standing still at a point, with a real model.</summary>
    internal class FakeCharacter : ICharacter
    {
        public FakeCharacter(Vector3 position, int hp)
        {
            Position = position;
            Model = new CharacterModel("fake", hp, hp);
        }

        public int Id => 0;
        public bool IsLocal => false;
        public AvatarTransformPoints AvatarTransformPoints => null;
        public bool IsBot => false;
        public IAvatarHittingController AvatarHittingController => null;
        public IWeaponsContainer WeaponsContainer => null;
        public string Nickname => Model.Nickname;
        public Vector3 Position { get; }
        public ICharacterModel Model { get; }
        public event Action OnDie;
        public void Die() => OnDie?.Invoke();
        public void Dispose() { }
    }

    internal class FakeBullet : IBullet
    {
        public int Despawns;
        public Vector3 Dispersion { get; set; }
        public int Damage { get; set; }
        public int OwnerId { get; set; }
        public void Despawn() => Despawns++;
        public void InitializationView(Vector3 position, Vector3 dispersionDirection, double time) { }
    }
}
