using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    public class SpawnPointProviderDropItemView : MonoBehaviour, IView<ESpawnPointProviderDropItemLogicUnit>
    {
        private IBinder<ESpawnPointProviderDropItemLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderDropItemLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
