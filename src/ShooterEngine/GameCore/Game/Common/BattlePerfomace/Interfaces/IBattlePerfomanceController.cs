namespace ShooterEngine.GameCore.Game.Common.BattlePerfomace.Interfaces
{
    public interface IBattlePerfomanceController
    {
        void StartPerfomanceCounting();
    }
}
