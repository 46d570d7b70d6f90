/*
 * Holds a barrel's hit points and position and reacts to bullet hits forwarded through its binder.
 * Each hit subtracts the bullet's damage; once hit points reach zero the barrel damages every
 * character inside its radius, with less damage farther out, and raises Explode so the view can
 * play its effect. SetPosition must be called after the binder is set, because it raises an event
 * through it.
 */
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.General.Pool.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Data;
using ShooterEngine.GameCore.Game.Common.Barrels.Enums;
using ShooterEngine.GameCore.Game.Common.Barrels.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Barrels.Implementations
{
    public class Barrel : IBarrel, ILogic<EBarrelLogicUnit>
    {
        private readonly IPoolWrapper _poolWrapper;
        private readonly IBarrelsStorage _barrelsStorage;
        private readonly ICharactersStorage _charactersStorage;
        private readonly float _radius;
        private readonly int _maxDamage;
        private IBinder<EBarrelLogicUnit> _binder;

        public Barrel(
            IPoolWrapper poolWrapper,
            IBarrelsStorage barrelsStorage,
            BarrelsData barrelsData,
            ICharactersStorage charactersStorage)
        {
            _poolWrapper = poolWrapper;
            _barrelsStorage = barrelsStorage;
            _charactersStorage = charactersStorage;
            Hp = barrelsData.Hp;
            _radius = barrelsData.Radius;
            _maxDamage = barrelsData.MaxDamage;
        }

        /// <summary>
        /// Blast distances are measured from this value, which stays at the zero vector until
        /// SetPosition is called.
        /// </summary>
        public Vector3 Position { get; private set; }
        public int Hp { get; private set; }

        public void BinderInitialize(IBinder<EBarrelLogicUnit> binder)
        {
            _binder = binder;
            // The view raises Hit with the colliding bullet as the argument.
            _binder.AddListenerObject(EBarrelLogicUnit.Hit, Hit);
        }

        public void SetHp(int hp)
        {
            // Hit points never go below zero: 30 hp hit for 50 becomes 0, and zero is what marks
            // the barrel as exploded.
            if (hp > 0)
                Hp = hp;
            else
                Hp = 0;
        }

        private void Hit(object bulletObject)
        {
            // A barrel that has already exploded ignores further hits and leaves those bullets
            // alone.
            if (Hp == 0)
                return;

            IBullet bullet = (IBullet) bulletObject;
            int damage = bullet.Damage;
            SetHp(Hp - damage);
            // Only the hit that takes hp to zero triggers the explosion, so a barrel explodes at
            // most once.
            if (Hp == 0)
            {
                Explode(bullet);
            }
            bullet.Despawn();
        }

        private void Explode(IBullet bullet)
        {
            IEnumerable<ICharacter> characters = _charactersStorage.GetCharacters();

            foreach (ICharacter character in characters)
            {
                float dist = Vector3.Distance(character.Position, Position);
                if (dist < _radius)
                {
                    // Damage falls off linearly: with radius 5 and max damage 100, a character 2
                    // away takes (1 - 0.4) * 100 = 60, rounded down; at distance 5 or more the
                    // check above skips the character.
                    float damage = (1f - dist / _radius) * _maxDamage;

                    int intDamage = Mathf.FloorToInt(damage);
                    // The kill credit goes to the bullet's owner.
                    character.Model.TakeDamage(intDamage, EHitType.Normal, EWeaponType.Melee, 0, bullet.OwnerId);
                }
            }
            // Raised after all damage is applied; the view hides the barrel and plays the
            // explosion.
            _binder.InvokeEvent(EBarrelLogicUnit.Explode);
        }

        public void SetPosition(Vector3 position)
        {
            Position = position;
            _binder.InvokeEvent(EBarrelLogicUnit.SetPosition, position);
        }
    }
}
