namespace Network.Interfaces
{
	public interface IWalkingCameraBuilder
	{
	}
}
