using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Components
{
    /// <summary>The points on a weapon model where the avatar's hands are placed by IK.</summary>
    public class WeaponHandPoints : MonoBehaviour
    {
        public Transform LeftHandPoint;
        public Transform RightHandPoint;
    }
}
