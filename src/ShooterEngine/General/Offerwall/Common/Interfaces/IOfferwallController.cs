namespace ShooterEngine.General.Offerwall.Common.Interfaces
{
    public interface IOfferwallController
    {
    }
}
