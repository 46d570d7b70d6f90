using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    /// <summary>The points the camera walks along, in order, before the player's first placement; handed to the logic when bound.</summary>
    public class SpawnPointProviderWalkingCameraView : MonoBehaviour, IView<ESpawnPointProviderWalkingCameraLogicUnit>
    {
        public Transform[] SpawnPoints = new Transform[0];

        private IBinder<ESpawnPointProviderWalkingCameraLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderWalkingCameraLogicUnit> binder)
        {
            _binder = binder;
            _binder.InvokeEvent(ESpawnPointProviderWalkingCameraLogicUnit.SetSpawnPoints, SpawnPointSelection.FromTransforms(SpawnPoints));
        }
    }
}
