/*
 * Contract for building a scene drop item from its id, its world position and the inner items it
 * holds.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.DropItems.Data;
using ShooterEngine.GameCore.Game.Common.DropItems.Implementations;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Interfaces
{
	public interface IDropItemFactory
	{
		DropItem CreateDropItem(int id, Vector3 position, IEnumerable<DropInnerItem> innerItems);
	}
}
