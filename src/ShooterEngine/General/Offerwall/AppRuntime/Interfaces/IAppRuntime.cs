
/*
 * Exposes how many times and how long the app has run, plus an enable flag.
 */
namespace ShooterEngine.General.Offerwall.AppRuntime.Interfaces
{
    public interface IAppRuntime
    {
        int NumberLaunch { get; }
        int TotalTime { get; }
        bool Enable { get; }
    }
}
