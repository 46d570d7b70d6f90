namespace Engine.PluginWrappers.Advertisings.Interfaces
{
    public interface IAds
    {
    }
}
