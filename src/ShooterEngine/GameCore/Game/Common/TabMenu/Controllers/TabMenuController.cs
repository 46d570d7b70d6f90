using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.TabMenu.Enums;
using ShooterEngine.GameCore.Game.Common.TabMenu.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.TabMenu.Controllers
{
    /// <summary>The tab menu that holds the players table: its tab button opens it, and a second press closes it.</summary>
    public class TabMenuController : ITabMenuController
    {
        private IBinder<ETabMenuLogicUnit> _binder;
        private bool _opened;

        public void BinderInitialize(IBinder<ETabMenuLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(ETabMenuLogicUnit.TabButtonPressed, someObject => SetOpened(!_opened));
        }

        public void SetOpened(bool opened)
        {
            _opened = opened;
            _binder.InvokeEvent(ETabMenuLogicUnit.SetOpened, opened);
        }
    }
}
