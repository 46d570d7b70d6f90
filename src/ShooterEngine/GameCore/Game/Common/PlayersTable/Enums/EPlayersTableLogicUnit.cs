/*
 * The one event: the logic sends the view a new set of rows.
 */
namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Enums
{
	public enum EPlayersTableLogicUnit
	{
		SetRows
	}
}
