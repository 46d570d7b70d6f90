using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    /// <summary>The places on the map where players (re)appear; they are handed to the logic when bound.</summary>
    public class SpawnPointProviderPlayerView : MonoBehaviour, IView<ESpawnPointProviderPlayerLogicUnit>
    {
        public Transform[] SpawnPoints = new Transform[0];

        private IBinder<ESpawnPointProviderPlayerLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderPlayerLogicUnit> binder)
        {
            _binder = binder;
            _binder.InvokeEvent(ESpawnPointProviderPlayerLogicUnit.SetSpawnPoints, SpawnPointSelection.FromTransforms(SpawnPoints));
        }
    }
}
