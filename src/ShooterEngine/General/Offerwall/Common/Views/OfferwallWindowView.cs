using ShooterEngine.General.Offerwall.Common.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.Offerwall.Common.Views
{
    public class OfferwallWindowView : MonoBehaviour, IView<EOfferwallWindowLogicUnit>
    {
        private IBinder<EOfferwallWindowLogicUnit> _binder;

        public void BinderInitialize(IBinder<EOfferwallWindowLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
