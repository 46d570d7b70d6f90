namespace ShooterEngine.GameCore.Game.Common.InputController.Enums
{
	public enum EInputEvents
	{
        AirdropButton,
        ActionButton,
        AidKitButton
    }
}
