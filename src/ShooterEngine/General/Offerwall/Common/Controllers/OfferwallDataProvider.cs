using ShooterEngine.General.Offerwall.Common.Interfaces;
using ShooterEngine.General.Offerwall.Storage.Data;

namespace ShooterEngine.General.Offerwall.Common.Controllers
{
    public class OfferwallDataProvider : IOfferwallDataProvider
    {
        public int OffersCount { get => throw new System.NotImplementedException(); set => throw new System.NotImplementedException(); }

        public OfferItemData GetOffer(int i)
        {
            throw new System.NotImplementedException();
        }

        public void LoadData(string v)
        {
            throw new System.NotImplementedException();
        }
    }
}
