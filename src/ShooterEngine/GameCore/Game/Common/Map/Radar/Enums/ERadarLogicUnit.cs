/*
 * Events the radar logic sends its view: show, and the player's map point.
 */
namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Enums
{
	public enum ERadarLogicUnit
	{
		Show,
		SetPlayerPoint
	}
}
