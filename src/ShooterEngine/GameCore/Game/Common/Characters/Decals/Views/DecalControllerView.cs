using ShooterEngine.GameCore.Game.Common.Characters.Decals.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Decals.Views
{
    public class DecalControllerView : MonoBehaviour, IView<EDecalLogicUnit>
    {
        private IBinder<EDecalLogicUnit> _binder;

        public void BinderInitialize(IBinder<EDecalLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
