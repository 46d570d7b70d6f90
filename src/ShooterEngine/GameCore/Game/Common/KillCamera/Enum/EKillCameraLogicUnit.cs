/*
 * Events the kill camera logic sends its view: show and hide.
 */
namespace ShooterEngine.GameCore.Game.Common.KillCamera.Enum
{
	public enum EKillCameraLogicUnit
	{
		Show,
		Hide
	}
}
