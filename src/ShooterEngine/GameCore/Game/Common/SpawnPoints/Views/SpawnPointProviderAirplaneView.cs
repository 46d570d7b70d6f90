using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    /// <summary>The points at the map's edge where the airplane's flight may start or end; handed to the logic when bound.</summary>
    public class SpawnPointProviderAirplaneView : MonoBehaviour, IView<ESpawnPointProviderAirplaneLogicUnit>
    {
        public Transform[] SpawnPoints = new Transform[0];

        private IBinder<ESpawnPointProviderAirplaneLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderAirplaneLogicUnit> binder)
        {
            _binder = binder;
            _binder.InvokeEvent(ESpawnPointProviderAirplaneLogicUnit.SetSpawnPoints, SpawnPointSelection.FromTransforms(SpawnPoints));
        }
    }
}
