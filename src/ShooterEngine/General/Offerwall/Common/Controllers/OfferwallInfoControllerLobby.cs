/*
 * Provides the lobby offer button logic. It forwards view presses to the callback from the offer
 * controller. On ShowButton it sends the localized label and the offer's currency sprite before
 * Show, so the view has its content before it activates. It re-sends the label whenever the
 * language changes, and a flag keeps Show from repeating while the button is marked as shown.
 */
using System;
using Engine.LBV.Interfaces;
using Engine.PluginWrappers.Localization.Interfaces;
using ShooterEngine.General.Offerwall.Common.Enums;
using ShooterEngine.General.Offerwall.Common.Interfaces;
using ShooterEngine.General.Offerwall.Storage.Data;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.Offerwall.Common.Controllers
{
    public class OfferwallInfoControllerLobby : IOfferwallInfoController, ILogic<EOfferwallInfoLogicUnit>
    {
        private readonly ITranslator _translator;
        private readonly IIconsDataProvider _iconsDataProvider;

        private Action _onButtonPress;
        private bool _isShowOfferwall;
        private IBinder<EOfferwallInfoLogicUnit> _binder;

        public OfferwallInfoControllerLobby(ITranslator translator, IIconsDataProvider iconsDataProvider)
        {
            _translator = translator;
            _iconsDataProvider = iconsDataProvider;
            // The subscription made here is removed in Dispose. Language changes use _binder, so
            // BinderInitialize must run before any change is raised.
            _translator.OnLanguageChange += OnLanguageChange;
        }

        public void BinderInitialize(IBinder<EOfferwallInfoLogicUnit> binder)
        {
            _binder = binder;

            _binder.AddListenerObject(EOfferwallInfoLogicUnit.ButtonOfferPress, ButtonOfferPress);
        }

        public void SetOnOfferwallButtonPress(Action onButtonPress)
        {
            _onButtonPress = onButtonPress;
        }

        public void SetIsShowOfferwall(bool state)
        {
            _isShowOfferwall = state;
        }

        public void ShowButton(OfferItemData offer)
        {
            // The guard stops repeated offer checks from re-sending content and Show.
            // SetIsShowOfferwall(false) reopens it.
            if (_isShowOfferwall == false)
            {
                _binder.InvokeEvent(EOfferwallInfoLogicUnit.SetMessage, _translator.Get("OFFERWALL_BUTTON"));

                // The currency sprite comes from the offer's currency type, so different offers
                // can show different icons.
                _binder.InvokeEvent(EOfferwallInfoLogicUnit.SetCurrency,
                    _iconsDataProvider.GetCurrencySprite(offer.CurrencyType));

                _binder.InvokeEvent(EOfferwallInfoLogicUnit.Show);

                _isShowOfferwall = true;
            }
        }
        
        public void HideButton()
        {
            // The flag is left set; the caller resets it through SetIsShowOfferwall.
            _binder.InvokeEvent(EOfferwallInfoLogicUnit.Hide);
        }

        private void OnLanguageChange()
        {
            string message = _translator.Get("OFFERWALL_BUTTON");
            // The label is re-sent even while the button is hidden, so it is already current when
            // next shown.
            _binder.InvokeEvent(EOfferwallInfoLogicUnit.SetMessage, message);
        }

        private void ButtonOfferPress(object someObject)
        {
            _onButtonPress?.Invoke();
        }

        public void Dispose()
        {
            // Unsubscribing stops the translator from calling into this controller after disposal.
            _translator.OnLanguageChange -= OnLanguageChange;
            _onButtonPress = null;
        }
    }
}
