using ShooterEngine.GameCore.Game.Common.TabMenu.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.TabMenu.Views
{
    public class TabMenuControllerView : MonoBehaviour, IView<ETabMenuLogicUnit>
    {
        private IBinder<ETabMenuLogicUnit> _binder;

        public void BinderInitialize(IBinder<ETabMenuLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
