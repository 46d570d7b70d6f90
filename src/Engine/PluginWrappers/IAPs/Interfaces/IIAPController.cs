/*
 * Contract for the in-app purchase controller, which can be disposed.
 */
namespace Engine.PluginWrappers.IAPs.Interfaces
{
    public interface IIAPController
    {
        void Dispose();
    }
}
