using System;
using ShooterEngine.General.Offerwall.Storage.Data;

namespace ShooterEngine.General.Offerwall.Common.Interfaces
{
    public interface IOfferwallWindowController
    {
        void Show(OfferItemData offerItem, Action<bool> onWindowClose);
    }
}
