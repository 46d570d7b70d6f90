namespace Engine.Extensions.ConfigsProvider.Interfaces
{
    public interface IConfigsProvider<T>
    {
        object GetBooleanValue(EConfigProperty isDebugBuild);
        object GetFloatValue(EConfigProperty deathAreaStartSize);
        int GetIntegerValue(EConfigProperty maxCharactersCountInDeathmatch);
    }
}
