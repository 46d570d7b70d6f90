/*
 * Analytics wrapper with only separate Initialize and Dispose calls.
 */
namespace PluginWrappers.Analytics.Interface
{
    public interface IAnalytics
    {
        void Dispose();
        void Initialize();
    }
}
