/*
 * Contract to spawn prefabs by name at a position under a parent, with an optional rotation, and
 * to despawn them.
 */
using UnityEngine;

namespace ShooterEngine.General.Pool.Interfaces
{
    public interface IPoolWrapper
    {
        void Despawn(GameObject spawnedObject);
        GameObject Spawn(string prefabName, Vector3 position, Transform parent);
        GameObject Spawn(string prefabName, Vector3 position, Quaternion rotation, Transform parent = null);
    }
}
