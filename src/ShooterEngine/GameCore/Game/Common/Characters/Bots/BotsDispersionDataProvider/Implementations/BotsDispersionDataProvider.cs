using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Implementations
{
    /// <summary>Loads the bots dispersion table: how far bot shots stray.</summary>
    public class BotsDispersionDataProvider : JsonTableProvider, IBotsDispersionDataProvider
    {
        public BotsDispersionDataProvider(IUnityResourceProvider resourceProvider) : base(resourceProvider)
        {
        }
    }
}
