/*
 * Unity view for the offer window, linked to its logic through a binder. BinderInitialize
 * subscribes Show and Close and turns both button clicks into binder events, so the logic decides
 * what each press does. Show copies the texts and sprites of an OfferwallWindowData payload into
 * the UI, then activates the window. Close only deactivates it. The binder is disposed with the
 * object.
 */
using ShooterEngine.General.Offerwall.Common.Data;
using ShooterEngine.General.Offerwall.Common.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.General.Offerwall.Common.Views
{
    /// <summary>The offer confirmation window: fills in the offer on Show, hides on Close, and reports its two buttons.</summary>
    public class OfferwallWindowView : MonoBehaviour, IView<EOfferwallWindowLogicUnit>
    {
        /// <summary>
        /// Root object that Show activates and Close deactivates.
        /// </summary>
        [SerializeField] private GameObject _window;
        [SerializeField] private Text _titleText;
        [SerializeField] private Text _captionText;
        [SerializeField] private Text _buttonText;
        [SerializeField] private Image _offerIcon;
        [SerializeField] private Image _currencyIcon;
        [SerializeField] private Button _selectButton;
        [SerializeField] private Button _closeButton;

        private IBinder<EOfferwallWindowLogicUnit> _binder;

        public void BinderInitialize(IBinder<EOfferwallWindowLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EOfferwallWindowLogicUnit.Show, Show);
            _binder.AddListenerObject(EOfferwallWindowLogicUnit.Close, Close);
            _selectButton.onClick.AddListener(() => _binder.InvokeEvent(EOfferwallWindowLogicUnit.ButtonSelectPress));
            _closeButton.onClick.AddListener(() => _binder.InvokeEvent(EOfferwallWindowLogicUnit.ButtonClosePress));
        }

        private void Show(object someObject)
        {
            // A payload of any other type throws InvalidCastException here, before any UI field
            // changes.
            var data = (OfferwallWindowData)someObject;
            _titleText.text = data.Title;
            _captionText.text = data.Caption;
            _buttonText.text = data.ButtonText;
            _offerIcon.sprite = data.OfferIcon;
            _currencyIcon.sprite = data.CurrencyIcon;
            _window.SetActive(true);
        }

        private void Close(object someObject)
        {
            _window.SetActive(false);
        }

        public void OnDestroy()
        {
            // The null check covers an object destroyed before BinderInitialize ran.
            _binder?.Dispose();
        }
    }
}
