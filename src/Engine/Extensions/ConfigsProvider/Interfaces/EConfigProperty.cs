namespace Engine.Extensions.ConfigsProvider.Interfaces
{
    public enum EConfigProperty
    {
    }
}
