/*
 * Contract to check the available offers and show the offer button, reporting the outcome to a
 * bool callback.
 */
using System;

namespace ShooterEngine.General.Offerwall.Common.Interfaces
{
    public interface IOfferwallController
    {
        void CheckOffersAndShowButton(Action<bool> onGetPlayerSettingsCallback);
    }
}
