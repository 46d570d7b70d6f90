using System;
using Engine.LBV.Interfaces;
using ShooterEngine.General.MessageBox.Enums;
using ShooterEngine.General.MessageBox.Interfaces;

namespace ShooterEngine.General.MessageBox.Controllers
{
    public class MessageBoxController : IMessageBox
    {
        public void BinderInitialize(IBinder<EMessageBoxLogicUnit> binder)
        {
            throw new NotImplementedException();
        }

        public void Close()
        {
            throw new NotImplementedException();
        }

        public void ShowMessage(object v1, object v2, Action value, object v3)
        {
            throw new NotImplementedException();
        }

        public void ShowRequestMessage(object v1, object v2, Action<object> value, object v3, object v4)
        {
            throw new NotImplementedException();
        }
    }
}
