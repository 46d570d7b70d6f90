/*
 * Contract for a landing spawn point clear of characters within a radius; its points arrive
 * through the binder.
 */
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderLandingArea : ILogic<ESpawnPointProviderLandingAreaLogicUnit>
    {
        SpawnPointInfo GetRandomFreeSpawnPoint(float freeRadius);
    }
}
