using ShooterEngine.General.MessageBox.Enums;
using Engine.LBV.Interfaces;
using System;

namespace ShooterEngine.General.MessageBox.Interfaces
{
    public interface IMessageBox : ILogic<EMessageBoxLogicUnit>
    {
        void Close();
        void ShowMessage(object v1, object v2, Action value, object v3);
        void ShowRequestMessage(object v1, object v2, Action<object> value, object v3, object v4);
    }
}
