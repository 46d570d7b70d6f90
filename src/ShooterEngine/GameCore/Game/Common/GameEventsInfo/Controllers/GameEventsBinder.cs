using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers
{
	public class GameEventsBinder : IGameEventsBinder
	{
	}
}
