namespace Engine.PluginWrappers.IAPs.Interfaces
{
    public interface ISKUDataProvider
    {
        object GetAllSKU();
        void LoadData(string v);
    }
}
