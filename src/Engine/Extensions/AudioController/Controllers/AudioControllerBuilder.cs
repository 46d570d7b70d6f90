using Engine.Extensions.AudioController.Interfaces;

namespace Engine.Extensions.AudioController.Controllers
{
    /// <summary>
    /// Sets up the game scene's 2D sounds on the shared audio controller.
    /// </summary>
    public class AudioControllerBuilder : IAudioControllerBuilder
    {
        private readonly IAudioController _audioController;

        public AudioControllerBuilder(IAudioController audioController)
        {
            _audioController = audioController;
        }

        public void Build()
        {
            _audioController.Initialize2DAudio("Sounds/Game", 5, "Sounds/Common");
        }

        public void Dispose()
        {
        }
    }
}
