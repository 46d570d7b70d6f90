/*
 * The constructor only passes the resource provider on to JsonTableProvider, and the class adds no
 * lookups of its own beyond that base.
 */
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Armor.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Armor.Controllers
{
    /// <summary>Loads the armor table.</summary>
    public class ArmorDataProvider : JsonTableProvider, IArmorDataProvider
    {
        public ArmorDataProvider(IUnityResourceProvider resourceProvider) : base(resourceProvider)
        {
        }
    }
}
