/*
 * Loads barrel data from an asset path and looks up the BarrelsData of a barrel type.
 */
using ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Data;
using ShooterEngine.GameCore.Game.Common.Barrels.Enums;

namespace ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Interfaces
{
    public interface IBarrelsInfoDataProvider
    {
        BarrelsData GetBarrelData(EBarrelType barrelType);
        void LoadData(string assetPath);
    }
}
