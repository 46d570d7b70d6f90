/*
 * Contract for the audio front: it exposes the 2D controller, sets up 2D sound, and sets music and
 * sound volumes separately.
 */
namespace Engine.Extensions.AudioController.Interfaces
{
    public interface IAudioController
    {
        I2DAudioController AudioController2D { get; }

        void Dispose();
        void Initialize2DAudio(string soundsPath, int sourcesCount, string commonPath);
        void SetMusicVolume(float musicVolume);
        void SetSoundsVolume(float soundVolume);
    }
}
