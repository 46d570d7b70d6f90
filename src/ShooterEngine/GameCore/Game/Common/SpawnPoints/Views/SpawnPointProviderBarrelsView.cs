using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    public class SpawnPointProviderBarrelsView : MonoBehaviour, IView<ESpawnPointProviderBarrelsLogicUnit>
    {
        private IBinder<ESpawnPointProviderBarrelsLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderBarrelsLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
