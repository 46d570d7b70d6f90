using System;
using ShooterEngine.General.Offerwall.Storage.Data;

namespace ShooterEngine.General.Offerwall.Common.Interfaces
{
    public interface IOfferwallInfoController
    {
        void Dispose();
        void HideButton();
        void SetIsShowOfferwall(bool state);
        void SetOnOfferwallButtonPress(Action onButtonPress);
        void ShowButton(OfferItemData offer);
    }
}
