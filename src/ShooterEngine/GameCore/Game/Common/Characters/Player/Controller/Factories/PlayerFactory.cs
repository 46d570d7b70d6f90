/*
 * Creates a player object with a new character model holding the nickname and the fixed numbers
 * 100 and 100, fresh network, avatar and weapons containers, and an empty inventory from the
 * injected inventory factory.
 */
using ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Containers;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller.Factories
{
	public class PlayerFactory : IPlayerFactory
	{
		private readonly IInventoryFactory _inventoryFactory;

		public PlayerFactory(IInventoryFactory inventoryFactory)
		{
			_inventoryFactory = inventoryFactory;
		}

		public IPlayer CreatePlayer(string nickname, bool isLocal)
		{
			var model = new CharacterModel(nickname, 100, 100);
			var player = new Player(isLocal, model, new NetworkContainer(isLocal), new AvatarsContainer(), new WeaponsContainer(), _inventoryFactory.CreateEmptyInventory());
			return player;
		}
	}
}
