namespace Engine.PluginWrappers.Localization.Interfaces
{
    public interface I2TranslateController
    {
        void Initialize();
    }
}
