using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotsDispersionDataProvider.Implementations
{
    /// <summary>Loads the bots dispersion table: how far, in degrees, a bot's shot strays at each level of skill.</summary>
    public class BotsDispersionDataProvider : JsonTableProvider, IBotsDispersionDataProvider
    {
        public BotsDispersionDataProvider(IUnityResourceProvider resourceProvider) : base(resourceProvider)
        {
        }

        /// <summary>The stray of one shot, at a skill level taken at random.</summary>
        public float GetRandomDispersion() => (float)(double)Data[GetRandomKey()];
    }
}
