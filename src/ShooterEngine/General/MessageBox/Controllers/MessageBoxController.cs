/*
 * Drives a message box view through a binder. Each show call stores one response callback, sends
 * the text and the action button state, then sends Show. Both button presses come back through the
 * same binder to Respond. Close drops the callback without calling it and sends Hide.
 * BinderInitialize must run first, since every other method uses the binder.
 */
using System;
using Engine.LBV.Interfaces;
using ShooterEngine.General.MessageBox.Data;
using ShooterEngine.General.MessageBox.Enums;
using ShooterEngine.General.MessageBox.Interfaces;

namespace ShooterEngine.General.MessageBox.Controllers
{
    /// <summary>
    /// Shows a plain message or a request with an action and a cancel button, and reports the
    /// answer to the caller once.
    /// </summary>
    public class MessageBoxController : IMessageBox
    {
        private IBinder<EMessageBoxLogicUnit> _binder;
        /// <summary>
        /// Pending answer handler, null when nothing waits; each show call replaces it, so only the
        /// latest caller hears back.
        /// </summary>
        private Action<bool> _onResponse;

        public void BinderInitialize(IBinder<EMessageBoxLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EMessageBoxLogicUnit.ActionButtonPressed, o => Respond(true));
            _binder.AddListenerObject(EMessageBoxLogicUnit.CancelButtonPressed, o => Respond(false));
        }

        public void Close()
        {
            _onResponse = null;
            _binder.InvokeEvent(EMessageBoxLogicUnit.Hide);
        }

        public void ShowMessage(string caption, string message, Action onClose, string closeButtonText)
        {
            // Wraps onClose so that any press closes the message; the bool the press carries is
            // ignored.
            _onResponse = response => onClose?.Invoke();
            _binder.InvokeEvent(EMessageBoxLogicUnit.SetMessageData,
                new MessageBoxInfo { Caption = caption, Message = message, CancelButtonText = closeButtonText });
            _binder.InvokeEvent(EMessageBoxLogicUnit.SetActionButtonState, false);
            _binder.InvokeEvent(EMessageBoxLogicUnit.Show);
        }

        public void ShowRequestMessage(string caption, string message, Action<bool> onResponse, string actionButtonText, string cancelButtonText)
        {
            _onResponse = onResponse;
            _binder.InvokeEvent(EMessageBoxLogicUnit.SetRequestMessageData, new MessageBoxRequestInfo
            {
                Caption = caption, Message = message, ActionButtonText = actionButtonText, CancelButtonText = cancelButtonText
            });
            _binder.InvokeEvent(EMessageBoxLogicUnit.SetActionButtonState, true);
            _binder.InvokeEvent(EMessageBoxLogicUnit.Show);
        }

        private void Respond(bool response)
        {
            // Clearing before invoking makes a second press do nothing, and lets a handler that
            // opens a new box keep that box's callback.
            var onResponse = _onResponse;
            _onResponse = null;
            onResponse?.Invoke(response);
        }
    }
}
