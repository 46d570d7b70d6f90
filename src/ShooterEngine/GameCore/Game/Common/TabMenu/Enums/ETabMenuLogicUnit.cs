/*
 * Tab menu events: the button press from the view, and the open state to the view.
 */
namespace ShooterEngine.GameCore.Game.Common.TabMenu.Enums
{
	public enum ETabMenuLogicUnit
	{
		TabButtonPressed,
		SetOpened
	}
}
