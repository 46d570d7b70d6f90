using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.General.Enums;

namespace Engine.Extensions.CurrencyStorage.Controllers
{
    public class CurrencyStorage<T> : ICurrencyStorage<T>
    {
        private IUnityResourceProvider unityResourceProvider;

        public CurrencyStorage(IUnityResourceProvider unityResourceProvider)
        {
            this.unityResourceProvider = unityResourceProvider;
        }

        public void AddCurrency(ECurrencyType soft, object reward)
        {
            throw new System.NotImplementedException();
        }

        public void Load()
        {
            throw new System.NotImplementedException();
        }
    }
}
