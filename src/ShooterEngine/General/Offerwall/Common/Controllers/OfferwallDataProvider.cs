/*
 * Holds the list of offers read from a JSON asset through the resource provider, and hands offers
 * out by index. LoadData replaces the whole list. Until it runs the list is empty, so OffersCount
 * is zero.
 */
using System.Collections.Generic;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.General.Offerwall.Common.Interfaces;
using ShooterEngine.General.Offerwall.Storage.Data;

namespace ShooterEngine.General.Offerwall.Common.Controllers
{
    /// <summary>Reads the list of offers, in the order they are tried, from a JSON text asset.</summary>
    public class OfferwallDataProvider : IOfferwallDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;
        private List<OfferItemData> _offers = new List<OfferItemData>();

        public OfferwallDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public int OffersCount => _offers.Count;

        public OfferItemData GetOffer(int i)
        {
            // Plain list indexing: an index outside 0 to OffersCount - 1 throws.
            return _offers[i];
        }

        public void LoadData(string assetPath)
        {
            _offers = _resourceProvider.LoadJson<List<OfferItemData>>(assetPath);
        }
    }
}
