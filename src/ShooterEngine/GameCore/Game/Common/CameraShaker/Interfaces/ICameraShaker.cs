namespace ShooterEngine.GameCore.Game.Common.CameraShaker.Interfaces
{
	public interface ICameraShaker
	{
	}
}
