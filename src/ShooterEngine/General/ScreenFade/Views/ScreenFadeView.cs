using ShooterEngine.General.ScreenFade.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.ScreenFade.Views
{
    public class ScreenFadeView : MonoBehaviour, IView<EScreenFadeLogicUnit>
    {
        private IBinder<EScreenFadeLogicUnit> _binder;

        public void BinderInitialize(IBinder<EScreenFadeLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
