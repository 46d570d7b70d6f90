/*
 * Contract for an indexed offer list filled from an asset path; OfferwallDataProvider reads that
 * asset as JSON.
 */
using ShooterEngine.General.Offerwall.Storage.Data;

namespace ShooterEngine.General.Offerwall.Common.Interfaces
{
    public interface IOfferwallDataProvider
    {
        int OffersCount { get; }

        OfferItemData GetOffer(int i);
        void LoadData(string assetPath);
    }
}
