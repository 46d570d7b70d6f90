using UnityEngine;

namespace ShooterEngine.General.Pool.Interfaces
{
    public interface IPoolWrapper
    {
        void Despawn(object weaponObject);
        GameObject Spawn(string weaponName, Vector3 zero, object value);
    }
}
