/*
 * Listens on the binder for messages from the results logic and turns UI button clicks back into
 * binder events without a payload, so the view keeps no results state of its own beyond the
 * widgets. BinderInitialize must run before any message or click, since every listener and button
 * hook is added there.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Data;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Views
{
    /// <summary>
    /// The battle results window: the result, kills, reward and danger texts, the doubled-reward
    /// offer window, and the buttons that report back to the results logic.
    /// </summary>
    public class BattleResultsView : MonoBehaviour, IView<EBattleResultsLogicUnit>
    {
        /// <summary>
        /// Root of the results window; Show turns it on and Hide turns it off.
        /// </summary>
        [SerializeField] private GameObject _window;
        [SerializeField] private Text _resultMessageText;
        [SerializeField] private Text _topRankText;
        [SerializeField] private Text _killsText;
        [SerializeField] private Text _rewardText;
        [SerializeField] private GameObject _dangerSection;
        [SerializeField] private Text _dangerRewardText;
        [SerializeField] private Text _totalDangerText;
        /// <summary>
        /// The doubled-reward offer, opened and closed separately from the main window.
        /// </summary>
        [SerializeField] private GameObject _rewardWindow;
        [SerializeField] private Text _doubleRewardText;
        [SerializeField] private Button _rewardButton;
        [SerializeField] private Button _takeDoubleRewardButton;
        [SerializeField] private Button _okButton;
        [SerializeField] private Button _closeButton;

        private IBinder<EBattleResultsLogicUnit> _binder;

        public void BinderInitialize(IBinder<EBattleResultsLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EBattleResultsLogicUnit.Show, Show);
            _binder.AddListenerObject(EBattleResultsLogicUnit.Hide, o => _window.SetActive(false));
            // State messages carry a bool and text messages a preformatted string; any other
            // payload type makes the cast throw.
            _binder.AddListenerObject(EBattleResultsLogicUnit.SetCloseButtonState, o => _closeButton.gameObject.SetActive((bool)o));
            _binder.AddListenerObject(EBattleResultsLogicUnit.SetRewardButtonState, o => _rewardButton.gameObject.SetActive((bool)o));
            _binder.AddListenerObject(EBattleResultsLogicUnit.SetKillsText, o => _killsText.text = (string)o);
            _binder.AddListenerObject(EBattleResultsLogicUnit.SetRewardText, o => _rewardText.text = (string)o);
            _binder.AddListenerObject(EBattleResultsLogicUnit.SetDangerRewardText, o => _dangerRewardText.text = (string)o);
            _binder.AddListenerObject(EBattleResultsLogicUnit.SetTotalDangerText, o => _totalDangerText.text = (string)o);
            _binder.AddListenerObject(EBattleResultsLogicUnit.SetDangerSectionState, o => _dangerSection.SetActive((bool)o));
            _binder.AddListenerObject(EBattleResultsLogicUnit.OpenRewardWindow, OpenRewardWindow);
            _binder.AddListenerObject(EBattleResultsLogicUnit.CloseRewardWindow, o => _rewardWindow.SetActive(false));
            // Presses go out with no payload; the logic decides what each one does.
            _rewardButton.onClick.AddListener(() => _binder.InvokeEvent(EBattleResultsLogicUnit.RewardButtonPress));
            _takeDoubleRewardButton.onClick.AddListener(() => _binder.InvokeEvent(EBattleResultsLogicUnit.TakeDoubleRewardButtonPress));
            _okButton.onClick.AddListener(() => _binder.InvokeEvent(EBattleResultsLogicUnit.OkButtonPress));
            _closeButton.onClick.AddListener(() => _binder.InvokeEvent(EBattleResultsLogicUnit.CloseButtonPress));
        }

        private void Show(object someObject)
        {
            // The Show payload must be a BattleResultsData; only its result message and top rank
            // string are used here, while kills and reward arrive by their own messages.
            var data = (BattleResultsData)someObject;
            _resultMessageText.text = data.ResultMessage;
            _topRankText.text = data.TopRankString;
            _window.SetActive(true);
        }

        private void OpenRewardWindow(object doubledReward)
        {
            // The payload is the doubled reward already formatted as text.
            _doubleRewardText.text = (string)doubledReward;
            _rewardWindow.SetActive(true);
        }

        public void OnDestroy()
        {
            // Null-conditional, so a view destroyed before BinderInitialize does not throw.
            _binder?.Dispose();
        }
    }
}
