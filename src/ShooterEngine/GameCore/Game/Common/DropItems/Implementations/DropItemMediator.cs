/*
 * Drop items enter by AddDropItem and leave either through RemoveInnerItem, once their last inner
 * item goes, or all at once through Dispose. CollectDropItemInReach changes no list itself: it
 * fills the inventory and raises one RemoveInnerItem network event per item taken, and the list
 * shrinks only when RemoveInnerItem is later called with those ids and indexes. UpdateActionButton
 * re-reads reach on each call.
 */
using System.Collections.Generic;
using System.Linq;
using Network.Interfaces;
using ShooterEngine.GameCore.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.DropItems.Data;
using ShooterEngine.GameCore.Game.Common.DropItems.Enums;
using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Implementations
{
    /// <summary>
    /// Holds the drop items lying in the match, between them and the local player: the action
    /// button shows while one is within reach, and collecting it moves what it holds into the
    /// player's inventory (aid kits and grenades of a kind only up to the table's MaxCount) and
    /// tells the room which items were taken. An emptied drop item is gone.
    /// </summary>
    public class DropItemMediator : IDropItemMediator
    {
        /// <summary>
        /// Reach is inclusive and measured in full 3D, so height counts: a drop item 2 units
        /// straight above the player is still in reach.
        /// </summary>
        public const float ReachDistance = 2f;

        /// <summary>
        /// Kept in insertion order; when several are in reach, the first added is the one used.
        /// </summary>
        private readonly List<DropItem> _dropItems = new List<DropItem>();
        private readonly IHudController _hudController;
        private readonly INetworkEventSystem _networkEventSystem;
        private readonly IInventoryItemFactory _inventoryItemFactory;
        private readonly IGrenadeDataProvider _grenadeDataProvider;
        private readonly IAidKitsDataProvider _aidKitsDataProvider;

        public DropItemMediator(IHudController hudController, INetworkEventSystem networkEventSystem, IInventoryItemFactory inventoryItemFactory,
            IGrenadeDataProvider grenadeDataProvider, IAidKitsDataProvider aidKitsDataProvider)
        {
            _hudController = hudController;
            _networkEventSystem = networkEventSystem;
            _inventoryItemFactory = inventoryItemFactory;
            _grenadeDataProvider = grenadeDataProvider;
            _aidKitsDataProvider = aidKitsDataProvider;
        }

        public void AddDropItem(DropItem dropItem)
        {
            _dropItems.Add(dropItem);
        }

        public void RemoveInnerItem(int dropItemId, int index)
        {
            // An unknown id leaves dropItem null and the next line throws; index must lie within
            // the inner list.
            var dropItem = _dropItems.Find(item => item.Id == dropItemId);
            dropItem.InnerItems.RemoveAt(index);
            if (dropItem.InnerItems.Count > 0)
                return;

            _dropItems.Remove(dropItem);
            // Destroy only schedules removal of the scene object; the DropItem is already out of
            // the list.
            Object.Destroy(dropItem.GameObject);
        }

        public void UpdateActionButton(IPlayer player)
        {
            _hudController.SetElementState(EHudControllerElement.ActionButton, GetDropItemInReach(player) != null);
        }

        /// <summary>
        /// Items the inventory refuses stay in the drop item and raise no event: with Ammo at index
        /// 0 and a Grenade already at its cap at index 1, only {id, 0} is sent.
        /// </summary>
        public void CollectDropItemInReach(IPlayer player)
        {
            var dropItem = GetDropItemInReach(player);
            if (dropItem == null)
                return;

            // From the last item down, so that each index sent still points at its item.
            for (var index = dropItem.InnerItems.Count - 1; index >= 0; index--)
                if (TryTake(dropItem.InnerItems[index], player))
                    _networkEventSystem.RaiseEvent(ENetworkEvents.RemoveInnerItem, new object[] { dropItem.Id, index });
        }

        /// <summary>
        /// Ammo and armor are always taken with no cap; grenades and aid kits only below their
        /// per-name MaxCount.
        /// </summary>
        private bool TryTake(DropInnerItem item, IPlayer player)
        {
            switch (item.Type)
            {
                case EDropInnerItemType.Ammo:
                    // Ammo goes in as an item the factory builds for this player, not as the bare
                    // name.
                    player.Inventory.Ammos.Push(_inventoryItemFactory.CreateAmmo(player, item.Name));
                    return true;
                case EDropInnerItemType.Armor:
                    player.Inventory.Armors.Push(item.Name);
                    return true;
                case EDropInnerItemType.Grenade:
                    return TryPush(player.Inventory.Grenades, item.Name, _grenadeDataProvider.GetMaxCount(item.Name));
                // AidKit, and any other type value, lands here.
                default:
                    return TryPush(player.Inventory.AidKits, item.Name, _aidKitsDataProvider.GetMaxCount(item.Name));
            }
        }

        private static bool TryPush(IInventoryContainer<string> container, string name, int maxCount)
        {
            // Counts held entries equal to the name: with MaxCount 2 and two held, 2 >= 2 refuses
            // the item, and a MaxCount of 0 refuses it every time.
            if (container.GetContainsItems().Count(held => held == name) >= maxCount)
                return false;

            container.Push(name);
            return true;
        }

        private DropItem GetDropItemInReach(IPlayer player)
        {
            return _dropItems.FirstOrDefault(dropItem => Vector3.Distance(dropItem.Position, player.Position) <= ReachDistance);
        }

        public void Dispose()
        {
            // Destroys the scene objects and empties the list without raising any network event.
            foreach (var dropItem in _dropItems)
                Object.Destroy(dropItem.GameObject);
            _dropItems.Clear();
        }
    }
}
