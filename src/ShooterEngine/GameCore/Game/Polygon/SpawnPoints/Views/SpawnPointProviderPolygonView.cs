using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Views
{
    public class SpawnPointProviderPolygonView : MonoBehaviour, IView<ESpawnPointProviderPolygonLogicUnit>
    {
        private IBinder<ESpawnPointProviderPolygonLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESpawnPointProviderPolygonLogicUnit> binder)
        {
            _binder = binder;
        }
    }
}
