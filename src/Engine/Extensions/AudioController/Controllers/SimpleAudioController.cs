using Engine.Extensions.AudioController.Interfaces;

namespace Engine.Extensions.AudioController.Controllers
{
    public class SimpleAudioController : IAudioController
    {
        public object AudioController2D { get => throw new System.NotImplementedException(); set => throw new System.NotImplementedException(); }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize2DAudio(string v1, int v2, string v3)
        {
            throw new System.NotImplementedException();
        }

        public void SetMusicVolume(object musicVolume)
        {
            throw new System.NotImplementedException();
        }

        public void SetSoundsVolume(object soundVolume)
        {
            throw new System.NotImplementedException();
        }
    }
}
