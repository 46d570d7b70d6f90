using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Enums;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Controllers
{
    /// <summary>Holds the binder to its scene view; the view's logic units are still empty, so nothing is sent yet.</summary>
    public class PlayersTableController : IPlayersTableController
    {
        private IBinder<EPlayersTableLogicUnit> _binder;

        public void BinderInitialize(IBinder<EPlayersTableLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Dispose()
        {
            _binder?.Dispose();
        }
    }
}
