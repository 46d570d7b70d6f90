namespace Engine.Extensions.AudioController.Interfaces
{
	public interface I2DAudioController
	{
	}
}
