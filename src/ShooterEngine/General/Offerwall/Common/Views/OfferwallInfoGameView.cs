/*
 * Acts as the in-game counterpart of the offer button view. It only toggles the button's
 * visibility on binder events and reports presses back as ButtonOfferPress.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.General.Offerwall.Common.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.General.Offerwall.Common.Views
{
    public class OfferwallInfoGameView : MonoBehaviour, IView<EOfferwallInfoLogicUnit>
    {
        [SerializeField] private Button _offerwallRewardButton;
        private IBinder<EOfferwallInfoLogicUnit> _binder;

        public void BinderInitialize(IBinder<EOfferwallInfoLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EOfferwallInfoLogicUnit.Show, Show);
            _binder.AddListenerObject(EOfferwallInfoLogicUnit.Hide, Hide);
     
            // The press is forwarded to the binder, where the logic side's listener turns it into
            // the offer flow.
            _offerwallRewardButton.onClick.AddListener(() =>
            {
                _binder.InvokeEvent(EOfferwallInfoLogicUnit.ButtonOfferPress);
            });
        }

        private void Show(object someObject)
        {
            // Only the button's own GameObject is toggled, so this view component stays active.
            _offerwallRewardButton.gameObject.SetActive(true);
        }

        private void Hide(object someObject)
        {
            _offerwallRewardButton.gameObject.SetActive(false);
        }

        public void OnDestroy()
        {
            // The binder may be null if BinderInitialize never ran.
            _binder?.Dispose();
        }
    }
}
