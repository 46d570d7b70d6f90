/*
 * Pools instances by prefab name. Spawn reuses a despawned instance when one waits. Otherwise it
 * loads the prefab from Resources, instantiates it and records the name it came from. Despawn
 * deactivates a recorded instance and pushes it onto that name's stack, and destroys objects it
 * never created. Spawn places, parents and activates every object before returning it.
 */
using System.Collections.Generic;
using ShooterEngine.General.Pool.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.Pool
{
    /// <summary>Spawns prefabs from Resources by name and keeps despawned objects for reuse.</summary>
    public class PoolWrapper : IPoolWrapper
    {
        private readonly Dictionary<string, Stack<GameObject>> _despawned = new Dictionary<string, Stack<GameObject>>();
        /// <summary>
        /// Maps each created instance to its prefab name and is never cleared, so Despawn can tell
        /// pooled objects from foreign ones.
        /// </summary>
        private readonly Dictionary<GameObject, string> _prefabNames = new Dictionary<GameObject, string>();

        public void Despawn(GameObject spawnedObject)
        {
            // Unity's == null is also true for destroyed objects, so they take this branch too.
            if (spawnedObject == null || !_prefabNames.TryGetValue(spawnedObject, out var prefabName))
            {
                Object.Destroy(spawnedObject);
                return;
            }

            spawnedObject.SetActive(false);
            if (!_despawned.TryGetValue(prefabName, out var objects))
            {
                _despawned[prefabName] = objects = new Stack<GameObject>();
            }
            // Stops a double despawn from putting one instance on the stack twice, which would let
            // two Spawn calls return the same object.
            if (!objects.Contains(spawnedObject))
            {
                objects.Push(spawnedObject);
            }
        }

        public GameObject Spawn(string prefabName, Vector3 position, Transform parent) =>
            Spawn(prefabName, position, Quaternion.identity, parent);

        public GameObject Spawn(string prefabName, Vector3 position, Quaternion rotation, Transform parent = null)
        {
            GameObject spawnedObject;
            if (_despawned.TryGetValue(prefabName, out var objects) && objects.Count > 0)
            {
                spawnedObject = objects.Pop();
            }
            else
            {
                // Returns null when Resources has no prefab at that path, so callers must check
                // the result.
                var prefab = Resources.Load<GameObject>(prefabName);
                if (prefab == null)
                {
                    return null;
                }
                spawnedObject = Object.Instantiate(prefab);
                _prefabNames[spawnedObject] = prefabName;
            }

            // The position and rotation are set after parenting, so both are world values whatever
            // the parent is.
            spawnedObject.transform.SetParent(parent);
            spawnedObject.transform.position = position;
            spawnedObject.transform.rotation = rotation;
            spawnedObject.SetActive(true);
            return spawnedObject;
        }
    }
}
