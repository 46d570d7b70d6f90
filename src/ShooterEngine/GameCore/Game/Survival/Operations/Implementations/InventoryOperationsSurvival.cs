using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.Operations.Implementations
{
    /// <summary>The survival inventory actions for the local player: the action button opens the inventory window. No aid kit can be picked up yet, so the aid kit button finds none to use.</summary>
    public class InventoryOperationsSurvival : IInventoryOperationsSurvival
    {
        private readonly IInventoryWindow _inventoryWindow;
        private readonly IPlayer _localPlayer;

        public InventoryOperationsSurvival(IInventoryWindow inventoryWindow, IPlayer localPlayer)
        {
            _inventoryWindow = inventoryWindow;
            _localPlayer = localPlayer;
        }

        public void OpenAndCollectDropItems()
        {
            _inventoryWindow.Initialize(_localPlayer.Inventory);
        }

        public void TryToUseAidKit()
        {
        }
    }
}
