using ShooterEngine.GameCore.Game.Common.PlayersTable.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Views
{
    public class PlayersTableControllerView : MonoBehaviour, IView<EPlayersTableLogicUnit>
    {
        private IBinder<EPlayersTableLogicUnit> _binder;

        public void BinderInitialize(IBinder<EPlayersTableLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
