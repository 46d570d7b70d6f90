/*
 * Button presses from the view, and open state and player point to it.
 */
namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Enums
{
	public enum EFullScreenMapLogicUnit
	{
		OpenButtonPressed,
		CloseButtonPressed,
		SetOpened,
		SetPlayerPoint
	}
}
