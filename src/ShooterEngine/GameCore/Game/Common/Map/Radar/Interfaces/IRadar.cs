namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces
{
    public interface IRadar
    {
        void Dispose();
        void Show();
    }
}
