namespace ShooterEngine.General.Offerwall.Storage.Data
{
    public class OfferItemData
    {
    }
}
