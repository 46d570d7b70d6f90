using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Containers;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
	/// <summary>Creates bots at full health with an empty inventory. Their ids start far above any network view id, so they never clash with a player's.</summary>
	public class BotFactory : IBotFactory
	{
		public const int FirstBotId = 1000000;
		public const int BotHp = 100;

		private readonly IInventoryFactory _inventoryFactory;
		private int _lastBotId = FirstBotId;

		public BotFactory(IInventoryFactory inventoryFactory)
		{
			_inventoryFactory = inventoryFactory;
		}

		public IBot CreateBot(string nickname)
		{
			return new Bot(++_lastBotId, new CharacterModel(nickname, BotHp, BotHp), _inventoryFactory.CreateEmptyInventory());
		}
	}
}
