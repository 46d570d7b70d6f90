/*
 * Events from the landing-area round logic to its view: time left and animation level.
 */
namespace ShooterEngine.GameCore.Game.Common.GameRound.Enums
{
    public enum EGameRoundLandingAreaLogicUnit
    {
        SetTimeLeft,
        SetAnimationLevel
    }
}
