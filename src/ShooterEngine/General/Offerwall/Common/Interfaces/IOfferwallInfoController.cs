/*
 * Contract for the offer button logic: show it for an offer, hide it, register the press handler,
 * set whether the offerwall is shown, and dispose.
 */
using ShooterEngine.General.Offerwall.Common.Enums;
using Engine.LBV.Interfaces;
using System;
using ShooterEngine.General.Offerwall.Storage.Data;

namespace ShooterEngine.General.Offerwall.Common.Interfaces
{
    public interface IOfferwallInfoController : ILogic<EOfferwallInfoLogicUnit>
    {
        void Dispose();
        void HideButton();
        void SetIsShowOfferwall(bool state);
        void SetOnOfferwallButtonPress(Action onButtonPress);
        void ShowButton(OfferItemData offer);
    }
}
