using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    public class SpawnPointProviderWalkingCameraView : MonoBehaviour, IView<ESpawnPointProviderWalkingCameraLogicUnit>
    {
        private IBinder<ESpawnPointProviderWalkingCameraLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderWalkingCameraLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
