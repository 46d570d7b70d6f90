using Engine.Extensions.AudioController.Interfaces;

namespace Engine.Extensions.AudioController.Controllers
{
    public class AudioControllerBuilder : IAudioControllerBuilder
    {
        public void Build()
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
