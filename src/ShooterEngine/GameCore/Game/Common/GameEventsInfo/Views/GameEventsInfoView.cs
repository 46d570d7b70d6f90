using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Views
{
    public class GameEventsInfoView : MonoBehaviour, IView<EGameEventsInfoLogicUnit>
    {
        private IBinder<EGameEventsInfoLogicUnit> _binder;

        public void BinderInitialize(IBinder<EGameEventsInfoLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
