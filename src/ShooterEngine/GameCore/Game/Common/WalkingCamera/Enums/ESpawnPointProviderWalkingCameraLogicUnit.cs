/*
 * The single event by which the view hands over the walking-camera points.
 */
namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums
{
	public enum ESpawnPointProviderWalkingCameraLogicUnit
	{
		SetSpawnPoints
	}
}
