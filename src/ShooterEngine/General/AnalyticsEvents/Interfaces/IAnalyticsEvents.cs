namespace ShooterEngine.General.AnalyticsEvents.Interfaces
{
    public interface IAnalyticsEvents
    {
    }
}
