/*
 * Skins shop window logic, driven by the shared window-logic binder keys.
 */
using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;
using Engine.LBV.Interfaces;

namespace ShooterEngine.GameCore.Lobby.Shop.Skins.Interfaces
{
	public interface IShopSkinsController : ILogic<EWindowLogicUnit>, IWindow
	{
	}
}
