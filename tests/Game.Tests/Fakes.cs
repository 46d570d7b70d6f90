/*
 * Hand-written test doubles shared by the game tests. RecordingView lets a test press a logic
 * unit's buttons through the binder it receives and records the events it listens for;
 * FakeCharacter and FakePlayer give real character models and statistic containers at a fixed
 * point; the bullet fakes carry a weapon's damage and count despawns. The assembly attribute below
 * runs the tests one at a time, since many of them share static state such as PlayerPrefs, Time
 * and MonoBehaviour.RunFrame.
 */
using System;
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Containers;
using ShooterEngine.GameCore.Game.Common.Characters.Containers.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    /// <summary>A view that keeps its binder, to press its buttons, and records the events the logic sends.</summary>
    internal class RecordingView<T> : IView<T>
    {
        /// <summary>
        /// Null until BinderInitialize runs, so Press before binding throws a
        /// NullReferenceException.
        /// </summary>
        public IBinder<T> Binder;
        /// <summary>
        /// Received and Values grow together: entry i of each comes from the same event.
        /// </summary>
        public readonly List<T> Received = new List<T>();
        public readonly List<object> Values = new List<object>();
        /// <summary>
        /// Only these units get listeners; events for any other unit are not recorded.
        /// </summary>
        private readonly T[] _units;

        public RecordingView(params T[] units)
        {
            _units = units;
        }

        public void BinderInitialize(IBinder<T> binder)
        {
            // The binder is kept so Press can raise events as if the view's UI had done so.
            Binder = binder;
            foreach (var unit in _units)
                binder.AddListenerObject(unit, value => { Received.Add(unit); Values.Add(value); });
        }

        /// <summary>
        /// The value defaults to null for buttons that carry no payload.
        /// </summary>
        public void Press(T unit, object value = null) => Binder.InvokeEvent(unit, value);
    }

    /// <summary>A character standing still at a point, with a real model and a statistic container that counts kills.</summary>
    internal class FakeCharacter : ICharacter
    {
        public FakeCharacter(Vector3 position, int hp)
        {
            Position = position;
            // hp is passed as both model values, and the model's nickname is "fake", which
            // Nickname returns.
            Model = new CharacterModel("fake", hp, hp);
            // StatisticContainer's property initializer has already run before the constructor
            // body, so it can be given network player properties here.
            StatisticContainer.SetNetworkPlayerProperties(new Network.PhotonCloud.PhotonPlayerProperties());
        }

        public int Id { get; set; }
        public bool IsLocal { get; set; }
        public AvatarTransformPoints AvatarTransformPoints { get; set; }
        /// <summary>
        /// Always a human character with no hitting controller.
        /// </summary>
        public bool IsBot => false;
        public IAvatarHittingController AvatarHittingController => null;
        public IWeaponsContainer WeaponsContainer { get; set; }
        public IInventory Inventory { get; set; }
        public string Nickname => Model.Nickname;
        public Vector3 Position { get; }
        public ICharacterModel Model { get; }
        public IStatisticContainer StatisticContainer { get; } = new StatisticContainer();
        public event Action OnDie;
        /// <summary>
        /// Only raises OnDie; the model's hp is not changed.
        /// </summary>
        public void Die() => OnDie?.Invoke();
        public void Dispose() { }
    }

    /// <summary>A player with only a real statistic container, for windows and rules that read the local player's results.</summary>
    internal class FakePlayer : FakeCharacter, IPlayer
    {
        /// <summary>
        /// Stands at the origin with 100 hp.
        /// </summary>
        public FakePlayer() : base(Vector3.zero, 100) { }

        public IAvatarsContainer AvatarsContainer => null;
        public INetworkContainer NetworkContainer => null;
        public ECameraControllerType CameraControllerType => ECameraControllerType.FirstPerson;
        /// <summary>
        /// Handlers are discarded, so OnDispose never fires.
        /// </summary>
        public event Action OnDispose { add { } remove { } }
        /// <summary>
        /// Building returns the same instance, and the storage argument is not used.
        /// </summary>
        public IPlayer Build(ICharactersStorage charactersStorage) => this;
        public void SetAvatarTransformPoints(AvatarTransformPoints avatarTransformPoints) { }
        public void SetCameraControllerType(ECameraControllerType cameraControllerType) { }
        public void Spawn() { }
        public void StartInvulnerability() { }
    }

    /// <summary>
    /// Bullets carry the weapon's damage only; owner id and dispersion are not copied.
    /// </summary>
    internal class FakeBulletFactory : IBulletFactory
    {
        public IBullet CreateBullet(ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Data.WeaponData weaponData, int ownerId, Vector3 dispersion) => new FakeBullet { Damage = weaponData.Damage };
    }

    internal class FakeBullet : IBullet
    {
        /// <summary>
        /// Counts Despawn calls so tests can check a bullet was returned exactly once.
        /// </summary>
        public int Despawns;
        public Vector3 Dispersion { get; set; }
        public int Damage { get; set; }
        public int OwnerId { get; set; }
        public void Despawn() => Despawns++;
        public void InitializationView(Vector3 position, Vector3 dispersionDirection, double time) { }
    }
}
