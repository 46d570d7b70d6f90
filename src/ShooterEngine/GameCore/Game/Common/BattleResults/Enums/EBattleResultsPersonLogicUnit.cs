/*
 * The two messages BattleResultsPersonView listens for: Show with a nickname, and Hide.
 */
namespace ShooterEngine.GameCore.Game.Common.BattleResults.Enums
{
	public enum EBattleResultsPersonLogicUnit
	{
		Show,
		Hide
	}
}
