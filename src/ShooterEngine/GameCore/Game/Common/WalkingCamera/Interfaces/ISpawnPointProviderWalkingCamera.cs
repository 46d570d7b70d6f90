namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces
{
	public interface ISpawnPointProviderWalkingCamera
	{
	}
}
