/*
 * Contract for the offer window logic: show one offer and report through a bool callback when the
 * window closes.
 */
using ShooterEngine.General.Offerwall.Common.Enums;
using Engine.LBV.Interfaces;
using System;
using ShooterEngine.General.Offerwall.Storage.Data;

namespace ShooterEngine.General.Offerwall.Common.Interfaces
{
    public interface IOfferwallWindowController : ILogic<EOfferwallWindowLogicUnit>
    {
        void Show(OfferItemData offerItem, Action<bool> onWindowClose);
    }
}
