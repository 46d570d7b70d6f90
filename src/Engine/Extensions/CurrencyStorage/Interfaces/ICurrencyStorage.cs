namespace Engine.Extensions.CurrencyStorage.Interfaces
{
    public interface ICurrencyStorage<T>
    {
    }
}
