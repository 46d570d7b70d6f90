/*
 * Events sent from the walking camera logic to the camera view.
 */
namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums
{
	public enum EWalkingCameraLogicUnit
	{
		Begin,
		SetPosition,
		LookAt,
		End
	}
}
