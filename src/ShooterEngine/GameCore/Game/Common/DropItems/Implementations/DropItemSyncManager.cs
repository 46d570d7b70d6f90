/*
 * Applies drop-item network events to the local scene. Initialize attaches OnEvent to the event
 * system and, only on the master client, asks the spawner to raise the creation events. A
 * CreateDropItem event becomes a DropItem through the factory and is handed to the mediator. A
 * RemoveInnerItem event tells the mediator to take one inner item out of a drop item, chosen by
 * drop item id and index. Dispose detaches the handler.
 */
using Network.Interfaces;
using ShooterEngine.GameCore.Enums;
using ShooterEngine.GameCore.Game.Common.DropItems.Data;
using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Implementations
{
    /// <summary>
    /// Keeps the room's drop items the same on every client: they are created and emptied here as
    /// the network events about them arrive. The master lays them out when the match starts.
    /// </summary>
    public class DropItemSyncManager : IDropItemSyncManager
    {
        private readonly INetworkEventSystem _networkEventSystem;
        private readonly INetworkProperties _networkProperties;
        private readonly IDropItemSpawner _dropItemSpawner;
        private readonly IDropItemFactory _dropItemFactory;
        private readonly IDropItemMediator _dropItemMediator;

        public DropItemSyncManager(INetworkEventSystem networkEventSystem, INetworkProperties networkProperties, IDropItemSpawner dropItemSpawner,
            IDropItemFactory dropItemFactory, IDropItemMediator dropItemMediator)
        {
            _networkEventSystem = networkEventSystem;
            _networkProperties = networkProperties;
            _dropItemSpawner = dropItemSpawner;
            _dropItemFactory = dropItemFactory;
            _dropItemMediator = dropItemMediator;
        }

        public void Initialize()
        {
            // The handler is attached before SpawnDropItems runs. If the event system delivers the
            // master's own events back to it, none of them arrive before OnEvent is listening.
            _networkEventSystem.OnEvent += OnEvent;
            if (_networkProperties.LocalPlayerIsMaster)
                _dropItemSpawner.SpawnDropItems();
        }

        private void OnEvent(byte eventCode, object content)
        {
            // Any event code other than these two is ignored.
            if (eventCode == ENetworkEvents.CreateDropItem)
            {
                // The casts expect exactly the layout DropItemSpawner builds: id, position, inner
                // items. A payload of any other shape throws InvalidCastException here.
                var data = (object[])content;
                _dropItemMediator.AddDropItem(_dropItemFactory.CreateDropItem((int)data[0], (Vector3)data[1], (DropInnerItem[])data[2]));
            }
            else if (eventCode == ENetworkEvents.RemoveInnerItem)
            {
                // The payload is the drop item id followed by the inner item index, both boxed
                // ints.
                var data = (object[])content;
                _dropItemMediator.RemoveInnerItem((int)data[0], (int)data[1]);
            }
        }

        public void Dispose()
        {
            // Without this, the handler stays attached to the event system and keeps creating and
            // changing drop items.
            _networkEventSystem.OnEvent -= OnEvent;
        }
    }
}
