/*
 * Why a battle ended, for analytics: game closed, normal end, or leaving.
 */
namespace ShooterEngine.General.AnalyticsEvents.Enums
{
    public enum EBattleFinishReason
    {
        CloseGame,
        Normal,
        Leave
    }
}
