namespace Engine.PluginWrappers.Localization.Interfaces
{
    public interface ITranslator
    {
    }
}
