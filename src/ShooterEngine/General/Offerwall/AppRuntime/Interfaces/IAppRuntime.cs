namespace ShooterEngine.General.Offerwall.AppRuntime.Interfaces
{
    public interface IAppRuntime
    {
    }
}
