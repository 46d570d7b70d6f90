using System.Linq;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums;
using ShooterEngine.General.Pool.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Bullets
{
    /// <summary>
    /// A bullet in flight, tagged "Bullet": it flies from the muzzle along its direction until it has
    /// covered its weapon's range. The first character it meets takes its damage, credited to the
    /// shooter, unless that character cannot be hurt now; a barrel takes the hit itself. Where it hits,
    /// blood or ground shows for a moment, and then the bullet goes back to the pool.
    /// </summary>
    public class Bullet : MonoBehaviour, IBullet
    {
        private const string BloodFxName = "BloodFX";
        private const string GroundFxName = "GroundFX";
        private const float EffectTime = 1f;

        public float Speed = 300f;

        private IPoolWrapper _poolWrapper;
        private ICharactersStorage _charactersStorage;
        private Rigidbody _body;
        private Collider _collider;
        private GameObject _effect;
        private Vector3 _direction;
        private float _range;
        private float _timeLeft;
        private int _weaponId;

        public Vector3 Dispersion { get; set; }
        public int Damage { get; set; }
        public int OwnerId { get; set; }

        public void Initialize(IPoolWrapper poolWrapper, ICharactersStorage charactersStorage, float range, int weaponId)
        {
            _poolWrapper = poolWrapper;
            _charactersStorage = charactersStorage;
            _range = range;
            _weaponId = weaponId;
            _body = GetComponent<Rigidbody>();
            _collider = GetComponent<Collider>();
        }

        public void InitializationView(Vector3 position, Vector3 dispersionDirection, double time)
        {
            transform.position = position;
            _direction = dispersionDirection.normalized;
            transform.rotation = Quaternion.LookRotation(_direction);
            _timeLeft = 0f;
            _collider.enabled = true;
            Fly();
        }

        /// <summary>No step flies past the range, so a punch reaches only an arm's length.</summary>
        private void Fly()
        {
            _body.velocity = _direction * Mathf.Min(Speed, _range / Mathf.Max(Time.deltaTime, 0.001f));
            _range -= _body.velocity.magnitude * Time.deltaTime;
        }

        private void Update()
        {
            if (_body.velocity != Vector3.zero)
            {
                if (_range > 0f)
                    Fly();
                else
                    Despawn();
                return;
            }

            _timeLeft -= Time.deltaTime;
            if (_timeLeft <= 0f)
                Despawn();
        }

        private void OnCollisionEnter(Collision collision)
        {
            _body.velocity = Vector3.zero;
            _collider.enabled = false;

            var character = _charactersStorage.GetCharacters().FirstOrDefault(c => c.AvatarTransformPoints != null && c.AvatarTransformPoints.gameObject == collision.gameObject);
            if (character != null && character.AvatarHittingController?.IsInvulnerability != true && character.AvatarHittingController?.TakesDamage != false)
                character.Model.TakeDamage(Damage, EHitType.Normal, EWeaponType.Melee, _weaponId, OwnerId);

            _effect = _poolWrapper.Spawn(character != null ? BloodFxName : GroundFxName, transform.position, Quaternion.LookRotation(-_direction));
            _timeLeft = EffectTime;
        }

        public void Despawn()
        {
            if (_effect != null)
                _poolWrapper.Despawn(_effect);
            _effect = null;
            _body.velocity = Vector3.zero;
            _poolWrapper.Despawn(gameObject);
        }
    }
}
