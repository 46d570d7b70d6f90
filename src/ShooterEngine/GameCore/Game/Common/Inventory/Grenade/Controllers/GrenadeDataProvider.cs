using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Grenade.Controllers
{
    /// <summary>Loads the grenade table; a player carries at most MaxCount grenades of a kind.</summary>
    public class GrenadeDataProvider : JsonTableProvider, IGrenadeDataProvider
    {
        public GrenadeDataProvider(IUnityResourceProvider resourceProvider) : base(resourceProvider)
        {
        }

        public int GetMaxCount(string name) => (int)Data[name]["MaxCount"];
    }
}
