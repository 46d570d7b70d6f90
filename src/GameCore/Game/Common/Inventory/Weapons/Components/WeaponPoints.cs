using System;
using UnityEngine;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Components
{
    public class WeaponPoints : MonoBehaviour
    {
        internal GameObject GetHands()
        {
            throw new NotImplementedException();
        }

        internal Transform GetSpawnBulletTransform()
        {
            throw new NotImplementedException();
        }
    }
}
