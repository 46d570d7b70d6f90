/*
 * Events from the round logic to its view: time left and animation level.
 */
namespace ShooterEngine.GameCore.Game.Common.GameRound.Enums
{
    public enum EGameRoundLogicUnit
    {
        SetTimeLeft,
        SetAnimationLevel
    }
}
