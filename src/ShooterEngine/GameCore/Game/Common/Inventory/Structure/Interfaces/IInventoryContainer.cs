/*
 * An item collection that can be listed and can have items added and removed.
 */
using System.Collections.Generic;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces
{
    public interface IInventoryContainer<T>
    {
        IEnumerable<T> GetContainsItems();
        void Push(T item);
        void Remove(T item);
    }
}
