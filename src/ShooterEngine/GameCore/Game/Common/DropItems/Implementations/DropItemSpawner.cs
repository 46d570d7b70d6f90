/*
 * Turns the drop-item spawn points into network events and creates no scene objects itself.
 * SpawnDropItems asks the provider for every drop-item spawn point. For each point it draws one
 * random key from each of the four item tables and raises one CreateDropItem event. Receivers then
 * build the item from the event content. The content is a plain object array whose element order
 * and types the receiving side must cast back in the same order.
 */
using Network.Interfaces;
using ShooterEngine.GameCore.Enums;
using ShooterEngine.GameCore.Game.Common.DropItems.Data;
using ShooterEngine.GameCore.Game.Common.DropItems.Enums;
using ShooterEngine.GameCore.Game.Common.DropItems.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.DropItems.Implementations
{
	/// <summary>Tells the room to create a drop item on each drop-item spawn point, holding one random entry of each table: ammo, armor, a grenade and an aid kit.</summary>
	public class DropItemSpawner : IDropItemSpawner
	{
		private readonly ISpawnPointProviderDropItem _spawnPointProvider;
		private readonly INetworkEventSystem _networkEventSystem;
		private readonly IAmmoDataProvider _ammoDataProvider;
		private readonly IArmorDataProvider _armorDataProvider;
		private readonly IGrenadeDataProvider _grenadeDataProvider;
		private readonly IAidKitsDataProvider _aidKitsDataProvider;

		public DropItemSpawner(ISpawnPointProviderDropItem spawnPointProvider, INetworkEventSystem networkEventSystem, IAmmoDataProvider ammoDataProvider,
			IArmorDataProvider armorDataProvider, IGrenadeDataProvider grenadeDataProvider, IAidKitsDataProvider aidKitsDataProvider)
		{
			_spawnPointProvider = spawnPointProvider;
			_networkEventSystem = networkEventSystem;
			_ammoDataProvider = ammoDataProvider;
			_armorDataProvider = armorDataProvider;
			_grenadeDataProvider = grenadeDataProvider;
			_aidKitsDataProvider = aidKitsDataProvider;
		}

		public void SpawnDropItems()
		{
			var points = _spawnPointProvider.GetAllSpawnPoints();
			// Each drop item's id is the index of its spawn point, so ids run from 0 to
			// points.Length - 1 and match across clients only if every client sees the same order.
			// With no points, nothing is raised.
			for (var id = 0; id < points.Length; id++)
			{
				// The random draws are made again on every pass, so two points can hold different
				// mixes. The entries always come in the order ammo, armor, grenade, aid kit.
				var innerItems = new[]
				{
					new DropInnerItem(EDropInnerItemType.Ammo, _ammoDataProvider.GetRandomBulletName()),
					new DropInnerItem(EDropInnerItemType.Armor, _armorDataProvider.GetRandomKey()),
					new DropInnerItem(EDropInnerItemType.Grenade, _grenadeDataProvider.GetRandomKey()),
					new DropInnerItem(EDropInnerItemType.AidKit, _aidKitsDataProvider.GetRandomKey())
				};
				// DropItemSyncManager reads data[0] as int, data[1] as Vector3 and data[2] as
				// DropInnerItem[], so reordering or retyping this array breaks those casts.
				_networkEventSystem.RaiseEvent(ENetworkEvents.CreateDropItem, new object[] { id, points[id].Position, innerItems });
			}
		}
	}
}
