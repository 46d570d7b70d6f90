using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;

namespace GameCore.Game.Common.BattleResults.Controllers
{
	public class BattleResultsBuilder : IBattleResultsBuilder
	{
	}
}
