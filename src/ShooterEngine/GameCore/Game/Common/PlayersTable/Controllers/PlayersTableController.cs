using ShooterEngine.GameCore.Game.Common.PlayersTable.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Controllers
{
	public class PlayersTableController : IPlayersTableController
	{
	}
}
