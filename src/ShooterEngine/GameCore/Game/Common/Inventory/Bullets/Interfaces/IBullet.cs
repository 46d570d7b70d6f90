/*
 * A bullet as callers see it: the hit data they set, launching it, and returning it to the pool.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces
{
    public interface IBullet
    {
        Vector3 Dispersion { get; set; }
        int Damage { get; set; }
        int OwnerId { get; set; }

        void Despawn();
        void InitializationView(Vector3 position, Vector3 dispersionDirection, double time);
    }
}
