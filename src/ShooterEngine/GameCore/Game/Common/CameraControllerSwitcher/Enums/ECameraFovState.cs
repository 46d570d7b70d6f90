/*
 * Field of view states; Normal is the only one defined.
 */
namespace ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums
{
	public enum ECameraFovState
	{
        Normal
    }
}
