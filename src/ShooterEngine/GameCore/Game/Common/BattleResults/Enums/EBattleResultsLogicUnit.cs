/*
 * Keys for messages between the battle results logic and BattleResultsView: the view listens for
 * the show, hide, set and window keys, and raises the four button-press keys.
 */
namespace ShooterEngine.GameCore.Game.Common.BattleResults.Enums
{
    public enum EBattleResultsLogicUnit
    {
        SetCloseButtonState,
        Show,
        Hide,
        RewardButtonPress,
        TakeDoubleRewardButtonPress,
        OkButtonPress,
        CloseButtonPress,
        SetRewardButtonState,
        SetKillsText,
        SetRewardText,
        SetDangerRewardText,
        SetTotalDangerText,
        SetDangerSectionState,
        CloseRewardWindow,
        OpenRewardWindow
    }
}
