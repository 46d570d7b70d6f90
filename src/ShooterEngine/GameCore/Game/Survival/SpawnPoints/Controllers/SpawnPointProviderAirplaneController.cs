/*
 * Keeps the airplane points sent by the view and picks from them: a random point, a point by id,
 * or the point farthest from a position. Every pick first checks that points exist, so an unbound
 * or empty provider throws instead of indexing an empty array.
 */
using System;
using System.Linq;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Controllers
{
    /// <summary>Chooses where the airplane starts, at random, and where it ends, at the point farthest from the start; clients find both again by their ids.</summary>
    public class SpawnPointProviderAirplaneController : ISpawnPointProviderAirplane
    {
        private SpawnPointInfo[] _spawnPoints = new SpawnPointInfo[0];

        public void BinderInitialize(IBinder<ESpawnPointProviderAirplaneLogicUnit> binder)
        {
            binder.AddListenerObject(ESpawnPointProviderAirplaneLogicUnit.SetSpawnPoints, points => _spawnPoints = (SpawnPointInfo[])points);
        }

        public SpawnPointInfo GetRandomAirplaneSpawnPoint()
        {
            CheckPoints();
            return _spawnPoints[UnityEngine.Random.Range(0, _spawnPoints.Length)];
        }

        public SpawnPointInfo GetAirplaneSpawnPoint(string id)
        {
            CheckPoints();
            // First throws when no point carries the id.
            return _spawnPoints.First(point => point.Id == id);
        }

        public SpawnPointInfo GetFarAirplaneSpawnPoint(Vector3 position)
        {
            CheckPoints();
            // When distances tie, the earlier point wins, because OrderByDescending keeps the
            // original order.
            return _spawnPoints.OrderByDescending(point => Vector3.Distance(point.Position, position)).First();
        }

        private void CheckPoints()
        {
            if (_spawnPoints.Length == 0)
                throw new Exception("Error. No airplane spawn points.");
        }
    }
}
