using ShooterEngine.General.Enums;

namespace ShooterEngine.General.AnalyticsEvents.Interfaces
{
    /// <summary>Collects what the battle-finish analytics event reports: the stage reached and whether an ad was watched.</summary>
    public interface IAnalyticsBattleFinishController
    {
        void SetAdsWatch();
        void SetGameStage(EStageGameType stage);
        void SetUseManualLanding();
    }
}
