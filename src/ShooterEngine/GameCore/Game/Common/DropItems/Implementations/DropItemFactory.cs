/*
 * CreateDropItem makes an empty scene object named after the id, puts it under the parent found by
 * name, places it, and wraps it with the items in a DropItem.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.DropItems.Data;
using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameObjectParentStorage.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Implementations
{
	/// <summary>Makes a drop item with its scene object: a plain object at its place under _DropItemsParent.</summary>
	public class DropItemFactory : IDropItemFactory
	{
		private readonly IGameObjectParentStorage _parentStorage;

		public DropItemFactory(IGameObjectParentStorage parentStorage)
		{
			_parentStorage = parentStorage;
		}

		public DropItem CreateDropItem(int id, Vector3 position, IEnumerable<DropInnerItem> innerItems)
		{
			var gameObject = new GameObject($"DropItem {id}");
			// The parent is looked up by name on every call; the next line sets the world position
			// whatever the parent's own transform is.
			gameObject.transform.SetParent(_parentStorage.GetGameObject("_DropItemsParent").transform);
			gameObject.transform.position = position;
			return new DropItem(id, gameObject, innerItems);
		}
	}
}
