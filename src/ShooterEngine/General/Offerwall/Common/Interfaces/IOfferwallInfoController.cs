namespace ShooterEngine.General.Offerwall.Common.Interfaces
{
    public interface IOfferwallInfoController
    {
    }
}
