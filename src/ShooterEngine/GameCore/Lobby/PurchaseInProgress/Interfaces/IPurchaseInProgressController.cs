/*
 * Purchase-in-progress window logic, driven by the shared window-logic binder keys.
 */
using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;
using Engine.LBV.Interfaces;

namespace ShooterEngine.GameCore.Lobby.PurchaseInProgress.Interfaces
{
	public interface IPurchaseInProgressController : ILogic<EWindowLogicUnit>, IWindow
	{
	}
}
