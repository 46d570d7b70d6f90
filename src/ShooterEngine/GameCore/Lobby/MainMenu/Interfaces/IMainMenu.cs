/*
 * Main menu logic: a window driven by the shared window-logic binder keys.
 */
using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;
using Engine.LBV.Interfaces;

namespace ShooterEngine.GameCore.Lobby.MainMenu.Interfaces
{
	public interface IMainMenu : ILogic<EWindowLogicUnit>, IWindow
	{
	}
}
