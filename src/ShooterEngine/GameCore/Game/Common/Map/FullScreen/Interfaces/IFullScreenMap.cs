namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Interfaces
{
    public interface IFullScreenMap
    {
        void Dispose();
    }
}
