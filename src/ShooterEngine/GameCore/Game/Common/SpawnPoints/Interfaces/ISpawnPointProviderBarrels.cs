/*
 * Barrel spawn point logic contract: bound to a view, and asked for a number of random spawn
 * points given a free radius.
 */
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using System.Collections.Generic;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderBarrels : ILogic<ESpawnPointProviderBarrelsLogicUnit>
    {
        IEnumerable<SpawnPointInfo> GetRandomFreeSpawnPoints(int count, float freeRadius);
    }
}
