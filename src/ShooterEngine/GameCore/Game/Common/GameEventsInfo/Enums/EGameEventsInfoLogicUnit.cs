/*
 * Events from the kill feed logic to its view. SetEvents carries the whole feed.
 */
namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Enums
{
	public enum EGameEventsInfoLogicUnit
	{
		SetEvents
	}
}
