using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Enums;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Controllers
{
    public class PlayersTableController : IPlayersTableController
    {
        public void BinderInitialize(IBinder<EPlayersTableLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public void Dispose()
        {
            throw new System.NotImplementedException();
        }
    }
}
