/*
 * Contract for the language settings window; it adds nothing to the shared window logic.
 */
using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;
using Engine.LBV.Interfaces;

namespace ShooterEngine.General.SettingsWindow.Interfaces
{
	public interface ISettingsLanguageController : ILogic<EWindowLogicUnit>, IWindow
	{
	}
}
