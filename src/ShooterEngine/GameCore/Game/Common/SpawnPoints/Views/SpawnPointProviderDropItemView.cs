using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    /// <summary>The places on the map where drop items lie; handed to the logic when bound.</summary>
    public class SpawnPointProviderDropItemView : MonoBehaviour, IView<ESpawnPointProviderDropItemLogicUnit>
    {
        public Transform[] SpawnPoints = new Transform[0];

        private IBinder<ESpawnPointProviderDropItemLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderDropItemLogicUnit> binder)
        {
            _binder = binder;
            _binder.InvokeEvent(ESpawnPointProviderDropItemLogicUnit.SetSpawnPoints, SpawnPointSelection.FromTransforms(SpawnPoints));
        }
    }
}
