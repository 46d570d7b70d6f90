namespace Engine.Extensions.AudioController.Interfaces
{
    public interface IAudioController
    {
    }
}
