namespace ShooterEngine.General.Offerwall.Storage.Interfaces
{
    public interface IOfferwallStorage
    {
    }
}
