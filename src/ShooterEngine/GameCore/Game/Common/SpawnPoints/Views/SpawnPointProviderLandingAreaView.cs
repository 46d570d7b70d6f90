using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    /// <summary>The places in the landing area where players wait before the flight; handed to the logic when bound.</summary>
    public class SpawnPointProviderLandingAreaView : MonoBehaviour, IView<ESpawnPointProviderLandingAreaLogicUnit>
    {
        public Transform[] SpawnPoints = new Transform[0];

        private IBinder<ESpawnPointProviderLandingAreaLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderLandingAreaLogicUnit> binder)
        {
            _binder = binder;
            _binder.InvokeEvent(ESpawnPointProviderLandingAreaLogicUnit.SetSpawnPoints, SpawnPointSelection.FromTransforms(SpawnPoints));
        }
    }
}
