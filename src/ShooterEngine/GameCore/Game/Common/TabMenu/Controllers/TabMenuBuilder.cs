/*
 * Build initializes the players table first and then closes the menu through the controller. With
 * TabMenuController, closing sends SetOpened through its binder, so that controller must be bound
 * before Build runs.
 */
using ShooterEngine.GameCore.Game.Common.PlayersTable.Interfaces;
using ShooterEngine.GameCore.Game.Common.TabMenu.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.TabMenu.Controllers
{
    /// <summary>Starts the players table that the tab menu holds, with the menu closed.</summary>
    public class TabMenuBuilder : ITabMenuBuilder
    {
        private readonly ITabMenuController _tabMenuController;
        private readonly IPlayersTableController _playersTableController;

        public TabMenuBuilder(ITabMenuController tabMenuController, IPlayersTableController playersTableController)
        {
            _tabMenuController = tabMenuController;
            _playersTableController = playersTableController;
        }

        public void Build()
        {
            _playersTableController.Initialize();
            // This also sets the controller's open flag to false, so the first tab press opens the
            // menu.
            _tabMenuController.SetOpened(false);
        }
    }
}
