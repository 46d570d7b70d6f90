/*
 * Show carries the angle of the last hit; Hide carries nothing.
 */
namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.Enums
{
	public enum EDamageIndicatorLogicUnit
	{
		Show,
		Hide
	}
}
