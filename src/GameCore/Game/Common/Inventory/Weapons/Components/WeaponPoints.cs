using UnityEngine;
using UnityEngine;

namespace GameCore.Game.Common.Inventory.Weapons.Components
{
	public class WeaponPoints : MonoBehaviour
	{
	}
}
