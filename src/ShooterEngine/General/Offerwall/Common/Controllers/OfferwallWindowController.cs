/*
 * Manages the offer confirmation window. Show builds localized window data from the offer and
 * stores a close callback. Select sends Close and reports true; the close button or Close() sends
 * Close and reports false. Either way the callback is cleared and then runs once.
 */
using System;
using Engine.LBV.Interfaces;
using Engine.PluginWrappers.Localization.Interfaces;
using ShooterEngine.General.Offerwall.Common.Data;
using ShooterEngine.General.Offerwall.Common.Enums;
using ShooterEngine.General.Offerwall.Common.Interfaces;
using ShooterEngine.General.Offerwall.Storage.Data;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Interfaces;

namespace ShooterEngine.General.Offerwall.Common.Controllers
{
    public class OfferwallWindowController : IOfferwallWindowController, ILogic<EOfferwallWindowLogicUnit>
    {
        private readonly IIconsDataProvider _iconsDataProvider;
        private readonly ITranslator _translator;

        private Action<bool> _onWindowClose;
        private IBinder<EOfferwallWindowLogicUnit> _binder;

        public OfferwallWindowController(IIconsDataProvider iconsDataProvider, ITranslator translator)
        {
            _iconsDataProvider = iconsDataProvider;
            _translator = translator;
        }

        public void BinderInitialize(IBinder<EOfferwallWindowLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EOfferwallWindowLogicUnit.ButtonSelectPress, OnSelectPress);
            _binder.AddListenerObject(EOfferwallWindowLogicUnit.ButtonClosePress, OnClosePress);
        }

        /// <summary>
        /// The title, caption and button text are localized format strings, with the highlighted
        /// offer value as argument {0}. A second Show before an answer replaces the pending
        /// callback without invoking it.
        /// </summary>
        public void Show(OfferItemData offerItem, Action<bool> onWindowClose)
        {
            var windowData = new OfferwallWindowData()
            {
                Title = string.Format(_translator.Get("OFFERWALL_WINDOW_TITLE"), SetColor(offerItem.Title)),
                Caption = string.Format(_translator.Get("OFFERWALL_WINDOW_CAPTION"), SetColor(offerItem.Prize)),
                ButtonText = string.Format(_translator.Get("OFFERWALL_WINDOW_BUTTON"), SetColor(offerItem.Prize)),
                OfferIcon = offerItem.Icon,
                CurrencyIcon = _iconsDataProvider.GetCurrencySprite(offerItem.CurrencyType)
            };

            _onWindowClose = onWindowClose;
            _binder.InvokeEvent(EOfferwallWindowLogicUnit.Show, windowData);
        }

        public void Close()
        {
            OnClosePress(null);
        }

        private void OnClosePress(object someObject)
        {
            // The view is closed before the callback runs, so a callback that opens the store or
            // shows another window acts on a closed window.
            _binder.InvokeEvent(EOfferwallWindowLogicUnit.Close);
            // Cleared before it runs, so a repeated press or Close cannot invoke the same callback
            // twice, and a callback that shows another window keeps that window's callback.
            var onWindowClose = _onWindowClose;
            _onWindowClose = null;
            onWindowClose?.Invoke(false);
        }

        private void OnSelectPress(object someObject)
        {
            _binder.InvokeEvent(EOfferwallWindowLogicUnit.Close);
            var onWindowClose = _onWindowClose;
            _onWindowClose = null;
            onWindowClose?.Invoke(true);
        }

        /// <summary>
        /// Wraps the value in a Unity rich-text color tag. For example, a prize of 500 becomes
        /// "&lt;color=yellow&gt;500&lt;/color&gt;", which then replaces {0} in the localized text.
        /// </summary>
        private string SetColor(object message)
        {
            return "<color=yellow>" + message + "</color>";
        }

        public void Dispose()
        {
            _onWindowClose = null;
        }
    }
}
