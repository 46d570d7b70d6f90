/*
 * Drives the award pop-up through a binder it shares with its view. ShowSkin and ShowCurrency
 * build an ItemAwardWindowData, remember one closing callback and send a Show event; button events
 * coming back from the view report the player's choice. BinderInitialize must run before any Show
 * or Close call, since those methods use the binder directly. Only one callback is kept at a time,
 * so a second Show replaces the first without invoking it.
 */
using System;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Interfaces;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Data;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Enums;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Interfaces;
using ShooterEngine.General.Enums;
using UnityEngine;
using Engine.PluginWrappers.Localization.Interfaces;

namespace ShooterEngine.GameCore.Lobby.ItemAwardWindow.Controllers
{
    public class ItemAwardWindowController : IItemAwardWindowController, ILogic<EItemAwardWindowLogicUnity>, IDisposable
    {
        private readonly IIconsDataProvider _iconProvider;
        private readonly ITranslator _translator;

        /// <summary>
        /// Pending result handler. It is cleared before its single invocation, so a repeated button
        /// press does nothing and a handler that shows the next award keeps that award's handler.
        /// </summary>
        private Action<bool> _onClosed;
        private IBinder<EItemAwardWindowLogicUnity> _binder;

        public ItemAwardWindowController(IIconsDataProvider iconProvider,
            ITranslator translator)
        {
            _iconProvider = iconProvider;
            _translator = translator;
        }

        public void BinderInitialize(IBinder<EItemAwardWindowLogicUnity> binder)
        {
            _binder = binder;

            _binder.AddListenerObject(EItemAwardWindowLogicUnity.ButtonSelectPress, ButtonSelectPress);
            _binder.AddListenerObject(EItemAwardWindowLogicUnity.ButtonClosePress, ButtonClosePress);
        }


        public void ShowSkin(Sprite sprite, string title, Action<bool> onClosed)
        {
            _onClosed = onClosed;

            var data = new ItemAwardWindowData()
            {
                ContentType = EItemAwardContentType.Skin,
                Sprite = sprite,
                Title = title,
                Caption = string.Empty,
                ButtonText = _translator.Get("SELECT")
            };

            _binder.InvokeEvent(EItemAwardWindowLogicUnity.Show, data);
        }

        /// <summary>
        /// Unlike skins, currency awards take the big sprite variant from the icon provider and
        /// show a caption.
        /// </summary>
        public void ShowCurrency(ECurrencyType currencyType, string title, string caption, Action<bool> onClosed)
        {
            _onClosed = onClosed;

            var data = new ItemAwardWindowData()
            {
                ContentType = EItemAwardContentType.Currency,
                Sprite = _iconProvider.GetCurrencyBigSprite(currencyType),
                Title = title,
                Caption = caption,
                ButtonText = _translator.Get("TAKE")
            };

            _binder.InvokeEvent(EItemAwardWindowLogicUnity.Show, data);
        }

        /// <summary>
        /// Only hides the window; the pending callback is neither invoked nor cleared.
        /// </summary>
        public void Close()
        {
            _binder.InvokeEvent(EItemAwardWindowLogicUnity.Close, null);
        }

        /// <summary>
        /// Select reports true and close reports false; both drop the callback before invoking it.
        /// </summary>
        private void ButtonSelectPress(object someObject)
        {
            var onClosed = _onClosed;
            _onClosed = null;
            onClosed?.Invoke(true);
        }

        private void ButtonClosePress(object someObject)
        {
            var onClosed = _onClosed;
            _onClosed = null;
            onClosed?.Invoke(false);
        }

        public void Dispose()
        {
            _onClosed = null;
        }
    }
}
