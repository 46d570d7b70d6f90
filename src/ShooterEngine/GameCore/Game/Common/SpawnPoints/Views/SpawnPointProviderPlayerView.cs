using ShooterEngine.GameCore.Game.Common.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    public class SpawnPointProviderPlayerView : MonoBehaviour, IView<ESpawnPointProviderPlayerLogicUnit>
    {
        private IBinder<ESpawnPointProviderPlayerLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderPlayerLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
