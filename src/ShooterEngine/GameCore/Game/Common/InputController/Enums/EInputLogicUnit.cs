/*
 * Events from the input view: a button press, the shot buttons' hold state, and a look drag delta.
 */
namespace ShooterEngine.GameCore.Game.Common.InputController.Enums
{
	public enum EInputLogicUnit
	{
		ButtonPressed,
		ShotButtonHeld,
		Look
	}
}
