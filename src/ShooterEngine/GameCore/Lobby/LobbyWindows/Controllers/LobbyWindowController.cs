using Engine.Extensions.WindowController.Controllers;
using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.GameCore.Lobby.Enums;
using ShooterEngine.GameCore.Lobby.Leagues.RankWindow.Interfaces;
using ShooterEngine.GameCore.Lobby.MainMenu.Interfaces;
using ShooterEngine.GameCore.Lobby.PurchaseInProgress.Interfaces;
using ShooterEngine.GameCore.Lobby.RoomCreator.Interfaces;
using ShooterEngine.GameCore.Lobby.Shop.Bank.Interfaces;
using ShooterEngine.GameCore.Lobby.Shop.Skins.Interfaces;
using ShooterEngine.General.SettingsWindow.Interfaces;

namespace ShooterEngine.GameCore.Lobby.LobbyWindows.Controllers
{
    /// <summary>
    /// A lobby window, one instance for each window it serves: shown when its window opens, back
    /// leads to the main menu, and the main menu's buttons open the windows they name.
    /// </summary>
    public class LobbyWindowController : FsmWindowController<ELobbyWindowType>, IMainMenu, IRoomCreatorController,
        ISettingsLanguageController, ISettingsServerController, IShopBankController, IShopSkinsController,
        IPurchaseInProgressController, IRankWindowController
    {
        public LobbyWindowController(IWindowFSM<ELobbyWindowType> windowFsm)
            : base(windowFsm, ELobbyWindowType.MainMenu)
        {
        }
    }
}
