/*
 * Message keys for the camera shaker; the enum defines none.
 */
namespace ShooterEngine.GameCore.Game.Common.CameraShaker.Enums
{
	public enum ECameraShakerLogicUnit
	{
	}
}
