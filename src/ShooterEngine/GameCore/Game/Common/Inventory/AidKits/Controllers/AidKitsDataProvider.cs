using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Controllers
{
    /// <summary>Loads the aid kits table.</summary>
    public class AidKitsDataProvider : JsonTableProvider, IAidKitsDataProvider
    {
        public AidKitsDataProvider(IUnityResourceProvider resourceProvider) : base(resourceProvider)
        {
        }
    }
}
