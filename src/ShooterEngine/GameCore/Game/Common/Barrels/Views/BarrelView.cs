/*
 * Unity side of a barrel: moves the object, forwards bullet collisions to the barrel logic and
 * plays the explosion. On Explode the mesh is hidden, the particle effect plays and a three-second
 * timer starts; when it runs out, Update returns the object to the pool. Initialize resets the
 * visuals so a reused pooled object starts intact.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.General.Pool.Interfaces;
using ShooterEngine.GameCore.Game.Common.Barrels.Enums;
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Barrels.Views
{
    public class BarrelView : MonoBehaviour, IView<EBarrelLogicUnit>
    {
        /// <summary>
        /// Seconds between the explosion and the return to the pool, leaving time for the effect to
        /// play.
        /// </summary>
        private const float DespawnTimerValue = 3;

        [SerializeField]
        private GameObject _barrelObject;

        [SerializeField]
        private ParticleSystem _explosionEffect;
        
        private IPoolWrapper _poolWrapper;
        private IBinder<EBarrelLogicUnit> _binder;
        /// <summary>
        /// Null while no despawn is pending; set only by Explode.
        /// </summary>
        private float? _despawnTimer;

        public void BinderInitialize(IBinder<EBarrelLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EBarrelLogicUnit.Explode, Explode);
            _binder.AddListenerVector3(EBarrelLogicUnit.SetPosition, SetPosition);
        }

        public void Initialize(IPoolWrapper poolWrapper)
        {
            _poolWrapper = poolWrapper;
            _barrelObject.SetActive(true);
            // Stops any effect still playing from a previous use of this pooled object.
            _explosionEffect.Stop();
        }

        private void Explode(object someObject)
        {
            _barrelObject.SetActive(false);
            _explosionEffect.Play();
            _despawnTimer = DespawnTimerValue;
        }

        private void SetPosition(Vector3 position)
        {
            transform.position = position;
        }

        private void Update()
        {
            if (_despawnTimer != null)
            {
                _despawnTimer -= Time.deltaTime;
                if (_despawnTimer <= 0)
                {
                    _poolWrapper.Despawn(this.gameObject);
                    // Cleared so the object is returned to the pool only once per explosion.
                    _despawnTimer = null;
                }
            }
        }
        
        private void OnCollisionEnter(Collision collision)
        {
            // Only objects tagged "Bullet" count as hits; the IBullet component on them goes to
            // the barrel logic as the Hit argument.
            if (collision.gameObject.CompareTag("Bullet"))
            {
                IBullet bullet = collision.gameObject.GetComponent(typeof(IBullet)) as IBullet;
                _binder.InvokeEvent(EBarrelLogicUnit.Hit, bullet);
            }
        }

        public void OnDestroy()
        {
            _despawnTimer = null;
            // The binder may never have been set if the object is destroyed before binding.
            _binder?.Dispose();
        }
    }
}
