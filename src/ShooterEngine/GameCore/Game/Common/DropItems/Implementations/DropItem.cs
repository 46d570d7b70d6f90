using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.DropItems.Data;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Implementations
{
    /// <summary>A drop item lying in the match: its id among the room's drop items, its scene object and the items it still holds.</summary>
    public class DropItem
    {
        public DropItem(int id, GameObject gameObject, IEnumerable<DropInnerItem> innerItems)
        {
            Id = id;
            GameObject = gameObject;
            InnerItems = new List<DropInnerItem>(innerItems);
        }

        public int Id { get; }
        public GameObject GameObject { get; }
        public List<DropInnerItem> InnerItems { get; }
        public Vector3 Position => GameObject.transform.position;
    }
}
