/*
 * An ordered list of items that allows duplicates; Remove takes out only the first equal item.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Implementations
{
    public class InventoryContainer<T> : IInventoryContainer<T>
    {
        private readonly List<T> _items = new List<T>();

        public IEnumerable<T> GetContainsItems()
        {
            // Returns a copy, so callers may Push or Remove while looping over the result.
            return _items.ToArray();
        }

        public void Push(T item)
        {
            _items.Add(item);
        }

        public void Remove(T item)
        {
            // An item that is not present is ignored, because List.Remove just returns false.
            _items.Remove(item);
        }

        public void Clear()
        {
            _items.Clear();
        }
    }
}
