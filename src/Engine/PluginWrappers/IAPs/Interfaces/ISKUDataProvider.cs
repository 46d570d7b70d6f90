/*
 * Contract for loading store product ids and listing them all.
 */
namespace Engine.PluginWrappers.IAPs.Interfaces
{
    public interface ISKUDataProvider
    {
        System.Collections.Generic.IEnumerable<string> GetAllSKU();
        void LoadData(string assetPath);
    }
}
