using Engine.Extensions.AudioController.Interfaces;

namespace Engine.Extensions.AudioController.Controllers
{
	public class AudioControllerBuilder : IAudioControllerBuilder
	{
	}
}
