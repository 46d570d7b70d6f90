/*
 * Events from the camera logic to its view. LookAt carries a position to face.
 */
namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Enums
{
	public enum EFollowingCamera
	{
		LookAt
	}
}
