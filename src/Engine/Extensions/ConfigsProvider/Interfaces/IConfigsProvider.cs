namespace Engine.Extensions.ConfigsProvider.Interfaces
{
    public interface IConfigsProvider<T>
    {
    }
}
