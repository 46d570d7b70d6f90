/*
 * Contract for currency totals: loading them and adding rewards.
 */
using ShooterEngine.General.Enums;

namespace Engine.Extensions.CurrencyStorage.Interfaces
{
    public interface ICurrencyStorage<T>
    {
        void AddCurrency(ECurrencyType soft, object reward);
        void Load();
    }
}
