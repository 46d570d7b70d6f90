using Engine.Extensions.CurrencyStorage.Interfaces;

namespace Engine.Extensions.CurrencyStorage.Controllers
{
	public class CurrencyStorage<T> : ICurrencyStorage<T>
	{
	}
}
