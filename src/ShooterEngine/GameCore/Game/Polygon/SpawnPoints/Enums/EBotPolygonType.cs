/*
 * The three kinds of bot placed on the shooting range.
 */
namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums
{
	public enum EBotPolygonType
	{
        StandBot,
        AreaBot,
        WayBot
    }
}
