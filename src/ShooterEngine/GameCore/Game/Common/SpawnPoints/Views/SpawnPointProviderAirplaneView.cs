using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    public class SpawnPointProviderAirplaneView : MonoBehaviour, IView<ESpawnPointProviderAirplaneLogicUnit>
    {
        private IBinder<ESpawnPointProviderAirplaneLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderAirplaneLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
