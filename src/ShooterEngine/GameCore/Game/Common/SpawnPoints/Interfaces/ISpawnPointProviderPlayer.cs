/*
 * Player spawn point logic contract: bound to a view, returns one random spawn point given a free
 * radius.
 */
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderPlayer : ILogic<ESpawnPointProviderPlayerLogicUnit>
    {
        SpawnPointInfo GetRandomFreeSpawnPoint(float freeRadius);
    }
}
