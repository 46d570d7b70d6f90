/*
 * Source of the ordered death area stages, filled by loading an asset by path.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Data;

namespace ShooterEngine.GameCore.Game.Survival.DeathArea.Interfaces
{
    public interface IDeathAreaDataProvider
    {
        IList<DeathAreaStageData> Stages { get; }

        void LoadData(string assetPath);
    }
}
