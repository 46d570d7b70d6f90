namespace Engine.Extensions.AudioController.Interfaces
{
	public interface IAudioControllerBuilder
	{
	}
}
