namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Interfaces
{
	public interface IFollowingCamera
	{
	}
}
