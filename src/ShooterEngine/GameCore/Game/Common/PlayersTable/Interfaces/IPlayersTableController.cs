namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Interfaces
{
    public interface IPlayersTableController
    {
        void Dispose();
    }
}
