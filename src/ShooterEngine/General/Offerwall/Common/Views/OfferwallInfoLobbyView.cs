/*
 * Drives the lobby's offer button from binder events: the binder pushes text, a currency sprite,
 * and show or hide commands into this view, and presses are sent back as ButtonOfferPress. While
 * the view's GameObject is active, its flashing and oscillation animations run; they stop whenever
 * it is deactivated. BinderInitialize must run before any event can reach the view.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.General.Offerwall.Common.Enums;
using Unity.Components.Animation;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.General.Offerwall.Common.Views
{
    /// <summary>
    /// Serialized references are assigned in the Inspector, and every one of them is used without a
    /// null check.
    /// </summary>
    public class OfferwallInfoLobbyView : MonoBehaviour, IView<EOfferwallInfoLogicUnit>
    {
        [SerializeField] private Text _textOfferButton;
        [SerializeField] private Image _imageCurrency;
        [SerializeField] private Button _buttonOffer;
        [SerializeField] private FlashingColorAnimation flashingAnimation;
        [SerializeField] private OscillationAnimation oscillationAnimation;

        private IBinder<EOfferwallInfoLogicUnit> _binder;

        public void BinderInitialize(IBinder<EOfferwallInfoLogicUnit> binder)
        {
            _binder = binder;
            // Each registration maps one logic-unit event to the handler that applies its payload.
            _binder.AddListenerObject(EOfferwallInfoLogicUnit.Show, Show);
            _binder.AddListenerObject(EOfferwallInfoLogicUnit.SetMessage, SetMessage);
            _binder.AddListenerObject(EOfferwallInfoLogicUnit.SetCurrency, SetCurrency);
            _binder.AddListenerObject(EOfferwallInfoLogicUnit.Hide, Hide);

            // The button only reports the press. The logic side decides what happens next.
            _buttonOffer.onClick.AddListener(() => { _binder.InvokeEvent(EOfferwallInfoLogicUnit.ButtonOfferPress); });
        }

        private void SetCurrency(object someObject)
        {
            // With `as`, a payload of the wrong type gives a null sprite instead of throwing.
            var sprite = someObject as Sprite;
            _imageCurrency.sprite = sprite;
        }

        private void SetMessage(object someObject)
        {
            var message = someObject as string;
            _textOfferButton.text = message;
        }

        private void Show(object someObject)
        {
            // Activating the GameObject triggers OnEnable, so showing the button also starts its
            // animations.
            gameObject.SetActive(true);
        }

        private void Hide(object someObject)
        {
            gameObject.SetActive(false);
        }


        private void OnEnable()
        {
            // Unity calls these hooks on every activation and deactivation, so the animations
            // follow Show and Hide.
            flashingAnimation.Play();
            oscillationAnimation.Play();
        }

        private void OnDisable()
        {
            flashingAnimation.Stop();
            oscillationAnimation.Stop();
        }

        public void OnDestroy()
        {
            // The binder may be null if BinderInitialize never ran.
            _binder?.Dispose();
        }
    }
}
