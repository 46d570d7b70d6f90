/*
 * Contract for the airplane spawn-point provider, driven through its binder keys. It finds a point
 * by id, a point far from a given position, or a random point.
 */
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces
{
    public interface ISpawnPointProviderAirplane : ILogic<ESpawnPointProviderAirplaneLogicUnit>
    {
        SpawnPointInfo GetAirplaneSpawnPoint(string id);
        SpawnPointInfo GetFarAirplaneSpawnPoint(UnityEngine.Vector3 position);
        SpawnPointInfo GetRandomAirplaneSpawnPoint();
    }
}
