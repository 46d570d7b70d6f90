using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.TabMenu.Enums;
using ShooterEngine.GameCore.Game.Common.TabMenu.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.TabMenu.Controllers
{
    public class TabMenuController : ITabMenuController
    {
        public void BinderInitialize(IBinder<ETabMenuLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }
    }
}
