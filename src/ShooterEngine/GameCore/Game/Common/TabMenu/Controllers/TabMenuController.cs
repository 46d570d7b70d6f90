using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.TabMenu.Enums;
using ShooterEngine.GameCore.Game.Common.TabMenu.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.TabMenu.Controllers
{
    /// <summary>Holds the binder to its scene view; the view's logic units are still empty, so nothing is sent yet.</summary>
    public class TabMenuController : ITabMenuController
    {
        private IBinder<ETabMenuLogicUnit> _binder;

        public void BinderInitialize(IBinder<ETabMenuLogicUnit> binder)
        {
            _binder = binder;
        }
    }
}
