/*
 * Names the stages of a game session, from airport, flight and landing to play and its finish.
 */
namespace ShooterEngine.General.Enums
{
	public enum EStageGameType
	{
        Airport,
        Flight,
        Landing,
        Game,
        GameFinish
    }
}
