using ShooterEngine.General.Pool.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.Pool
{
    public class PoolWrapper : IPoolWrapper
    {
        public void Despawn(object weaponObject)
        {
            throw new System.NotImplementedException();
        }

        public GameObject Spawn(string weaponName, Vector3 zero, object value)
        {
            throw new System.NotImplementedException();
        }
    }
}
