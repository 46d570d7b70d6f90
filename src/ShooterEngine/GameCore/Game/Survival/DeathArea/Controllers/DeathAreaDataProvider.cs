/*
 * Holds the death area stages, read from a JSON asset through the resource provider. Until
 * LoadData runs, Stages is an empty list. LoadData replaces the list as a whole, and the death
 * area controller reads Stages on every tick, so it sees the new table straight away.
 */
using System.Collections.Generic;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Data;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Controllers
{
    /// <summary>Loads the death area table: its shrink stages in order.</summary>
    public class DeathAreaDataProvider : IDeathAreaDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;

        public DeathAreaDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public IList<DeathAreaStageData> Stages { get; private set; } = new List<DeathAreaStageData>();

        public void LoadData(string assetPath)
        {
            Stages = _resourceProvider.LoadJson<List<DeathAreaStageData>>(assetPath);
        }
    }
}
