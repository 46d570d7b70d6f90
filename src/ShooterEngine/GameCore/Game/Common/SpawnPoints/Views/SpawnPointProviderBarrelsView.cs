using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    /// <summary>The places on the map where barrels may stand; they are handed to the logic when bound.</summary>
    public class SpawnPointProviderBarrelsView : MonoBehaviour, IView<ESpawnPointProviderBarrelsLogicUnit>
    {
        public Transform[] SpawnPoints = new Transform[0];

        private IBinder<ESpawnPointProviderBarrelsLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderBarrelsLogicUnit> binder)
        {
            _binder = binder;
            _binder.InvokeEvent(ESpawnPointProviderBarrelsLogicUnit.SetSpawnPoints, SpawnPointSelection.FromTransforms(SpawnPoints));
        }
    }
}
