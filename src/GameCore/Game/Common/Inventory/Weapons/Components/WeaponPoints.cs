using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Components
{
    /// <summary>The parts of a weapon model: the first-person hands that hold it and the muzzle point bullets leave from.</summary>
    public class WeaponPoints : MonoBehaviour
    {
        public GameObject Hands;
        public Transform SpawnBulletPoint;

        internal GameObject GetHands()
        {
            return Hands;
        }

        internal Transform GetSpawnBulletTransform()
        {
            return SpawnBulletPoint;
        }
    }
}
