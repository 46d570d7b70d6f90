namespace ShooterEngine.General.Offerwall.Common.Interfaces
{
    public interface IOfferwallDataProvider
    {
    }
}
