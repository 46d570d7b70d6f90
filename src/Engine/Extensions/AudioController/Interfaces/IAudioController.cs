namespace Engine.Extensions.AudioController.Interfaces
{
    public interface IAudioController
    {
        object AudioController2D { get; set; }

        void Dispose();
        void Initialize2DAudio(string v1, int v2, string v3);
        void SetMusicVolume(object musicVolume);
        void SetSoundsVolume(object soundVolume);
    }
}
