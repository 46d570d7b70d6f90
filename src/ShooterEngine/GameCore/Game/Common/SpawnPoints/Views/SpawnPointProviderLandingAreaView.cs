using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    public class SpawnPointProviderLandingAreaView : MonoBehaviour, IView<ESpawnPointProviderLandingAreaLogicUnit>
    {
        private IBinder<ESpawnPointProviderLandingAreaLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderLandingAreaLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
