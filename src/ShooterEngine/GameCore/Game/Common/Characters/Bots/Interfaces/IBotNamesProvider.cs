/*
 * Declares loading a nickname list from an asset path and choosing a name not in use.
 */
using System.Collections.Generic;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBotNamesProvider
    {
        string GetFreeName(IEnumerable<string> usedNames);
        void LoadData(string assetPath);
    }
}
