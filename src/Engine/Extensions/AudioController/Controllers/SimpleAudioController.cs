/*
 * Wraps an I2DAudioController. Setup and disposal pass straight through to it, and the sound
 * volume is stored on it. The music volume is only kept in this class's own property.
 */
using Engine.Extensions.AudioController.Interfaces;

namespace Engine.Extensions.AudioController.Controllers
{
    /// <summary>
    /// Front of the 2D and 3D audio controllers: sets up the 2D sources and keeps the volumes.
    /// </summary>
    public class SimpleAudioController : IAudioController
    {
        public I2DAudioController AudioController2D { get; }
        public float MusicVolume { get; private set; } = 1f;

        public SimpleAudioController(I2DAudioController audioController2D)
        {
            AudioController2D = audioController2D;
        }

        public void Dispose()
        {
            AudioController2D.Dispose();
        }

        public void Initialize2DAudio(string soundsPath, int sourcesCount, string commonPath)
        {
            AudioController2D.Initialize(soundsPath, sourcesCount, commonPath);
        }

        public void SetMusicVolume(float musicVolume)
        {
            // Only stores the value; nothing in this class applies it to a source.
            MusicVolume = musicVolume;
        }

        public void SetSoundsVolume(float soundVolume)
        {
            // With AudioController2D, this scales sources handed out afterwards, not ones already
            // lent.
            AudioController2D.Volume = soundVolume;
        }
    }
}
