using Engine.Extensions.AudioController.Interfaces;

namespace Engine.Extensions.AudioController.Controllers
{
	public class AudioController2D : I2DAudioController
	{
	}
}
