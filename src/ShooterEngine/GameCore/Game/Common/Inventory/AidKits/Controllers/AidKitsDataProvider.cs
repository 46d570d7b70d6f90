using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Controllers
{
    /// <summary>Loads the aid kits table: how much each kind heals and how many of it a player carries at most.</summary>
    public class AidKitsDataProvider : JsonTableProvider, IAidKitsDataProvider
    {
        public AidKitsDataProvider(IUnityResourceProvider resourceProvider) : base(resourceProvider)
        {
        }

        public int GetHeal(string name) => (int)Data[name]["Heal"];

        public int GetMaxCount(string name) => (int)Data[name]["MaxCount"];
    }
}
