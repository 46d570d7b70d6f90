/*
 * Buttons whose presses the input view reports through ButtonPressed, one value per button.
 */
namespace ShooterEngine.GameCore.Game.Common.InputController.Enums
{
	public enum EInputEvents
	{
        AirdropButton,
        ActionButton,
        AidKitButton,
        JumpButton,
        AimButton,
        FistAttackButton,
        ReloadButton,
        SwitchCameraButton
    }
}
