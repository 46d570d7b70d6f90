/*
 * Contract for a builder that sets up audio and later releases it.
 */
namespace Engine.Extensions.AudioController.Interfaces
{
    public interface IAudioControllerBuilder
    {
        void Build();
        void Dispose();
    }
}
