/*
 * Tab menu logic bound to its view; SetOpened opens or closes the menu without a button press.
 */
using ShooterEngine.GameCore.Game.Common.TabMenu.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.TabMenu.Interfaces
{
	public interface ITabMenuController : ILogic<ETabMenuLogicUnit>
	{
		void SetOpened(bool opened);
	}
}
