/*
 * Contract for a binder-driven message box: a plain message with one close button, a request
 * answered as a bool, and closing without an answer.
 */
using ShooterEngine.General.MessageBox.Enums;
using Engine.LBV.Interfaces;
using System;

namespace ShooterEngine.General.MessageBox.Interfaces
{
    public interface IMessageBox : ILogic<EMessageBoxLogicUnit>
    {
        void Close();
        void ShowMessage(string caption, string message, Action onClose, string closeButtonText);
        void ShowRequestMessage(string caption, string message, Action<bool> onResponse, string actionButtonText, string cancelButtonText);
    }
}
