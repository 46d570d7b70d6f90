using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Controllers
{
    /// <summary>Holds the points the camera walks along, as its view hands them over; a map may have none.</summary>
    public class SpawnPointProviderWalkingCameraController : ISpawnPointProviderWalkingCamera
    {
        private SpawnPointInfo[] _spawnPoints = new SpawnPointInfo[0];

        public void BinderInitialize(IBinder<ESpawnPointProviderWalkingCameraLogicUnit> binder)
        {
            binder.AddListenerObject(ESpawnPointProviderWalkingCameraLogicUnit.SetSpawnPoints, points => _spawnPoints = (SpawnPointInfo[])points);
        }

        public IList<SpawnPointInfo> GetAllSpawnPoints() => _spawnPoints;
    }
}
