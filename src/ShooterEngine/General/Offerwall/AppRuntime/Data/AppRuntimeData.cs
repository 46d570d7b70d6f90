/*
 * Persisted launch count, total play time in seconds, and tracking switch, which default to
 * tracking enabled.
 */
namespace ShooterEngine.General.Offerwall.AppRuntime.Data
{
    public class AppRuntimeData
    {
        public int NumberLaunch { get; set; }
        public int TotalTime { get; set; }
        public bool Enable { get; set; } = true;
    }
}
