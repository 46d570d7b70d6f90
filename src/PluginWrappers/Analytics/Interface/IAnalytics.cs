namespace PluginWrappers.Analytics.Interface
{
    public interface IAnalytics
    {
    }
}
