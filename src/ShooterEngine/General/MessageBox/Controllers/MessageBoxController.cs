using System;
using ShooterEngine.General.MessageBox.Interfaces;

namespace ShooterEngine.General.MessageBox.Controllers
{
    public class MessageBoxController : IMessageBox
    {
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
