/*
 * Sets up the game scene's window system in one call. The battle results controller and the
 * inventory window are registered with the window controller under their window types. Then the
 * window state machine is started in the NothingWindow state.
 */
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders
{
    /// <summary>Registers the game scene's windows and starts with none open.</summary>
    public class WindowControllerBuilder : IWindowControllerBuilder
    {
        private readonly IWindowController<EGameWindowType> _windowController;
        private readonly IBattleResultsController _battleResultsController;
        private readonly IInventoryWindow _inventoryWindow;
        private readonly IWindowFSM<EGameWindowType> _windowFsm;

        public WindowControllerBuilder(IWindowController<EGameWindowType> windowController,
            IBattleResultsController battleResultsController, IInventoryWindow inventoryWindow, IWindowFSM<EGameWindowType> windowFsm)
        {
            _windowController = windowController;
            _battleResultsController = battleResultsController;
            _inventoryWindow = inventoryWindow;
            _windowFsm = windowFsm;
        }

        public void Build()
        {
            // The registrations come before the state machine is initialized, so both windows are
            // known to the controller before the first state is taken.
            _windowController.AddWindow(EGameWindowType.BattleResultsWindow, _battleResultsController);
            _windowController.AddWindow(EGameWindowType.InventoryWindow, _inventoryWindow);
            _windowFsm.Initialize(EGameWindowType.NothingWindow);
        }
    }
}
