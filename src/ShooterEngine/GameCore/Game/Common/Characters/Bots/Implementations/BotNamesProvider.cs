/*
 * Picks random nicknames from a list loaded from a JSON resource, skipping names already in use.
 */
using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    /// <summary>Loads the bot nickname list and hands out names no character in the match uses yet.</summary>
    public class BotNamesProvider : IBotNamesProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;
        private List<string> _names = new List<string>();

        public BotNamesProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public string GetFreeName(IEnumerable<string> usedNames)
        {
            // Except also drops duplicates; e.g. names [A, B, C] with used [B] give [A, C].
            var free = _names.Except(usedNames).ToList();
            // Until LoadData runs the list is empty and every call falls back to Bot plus a number
            // from 100 to 999, since the upper int bound of Range is exclusive.
            return free.Count > 0 ? free[UnityEngine.Random.Range(0, free.Count)] : "Bot" + UnityEngine.Random.Range(100, 1000);
        }

        public void LoadData(string assetPath)
        {
            _names = _resourceProvider.LoadJson<List<string>>(assetPath);
        }
    }
}
