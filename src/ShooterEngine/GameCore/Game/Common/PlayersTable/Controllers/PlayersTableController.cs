using ShooterEngine.GameCore.Game.Common.PlayersTable.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Controllers
{
    public class PlayersTableController : IPlayersTableController
    {
        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
