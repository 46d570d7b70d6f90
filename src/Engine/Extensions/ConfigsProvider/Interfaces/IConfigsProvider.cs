
/*
 * Contract for typed settings lookup: each getter returns the value stored under the given
 * property.
 */
namespace Engine.Extensions.ConfigsProvider.Interfaces
{
    public interface IConfigsProvider<T>
    {
        bool GetBooleanValue(EConfigProperty isDebugBuild);
        float GetFloatValue(EConfigProperty deathAreaStartSize);
        int GetIntegerValue(EConfigProperty maxCharactersCountInDeathmatch);
    }
}
