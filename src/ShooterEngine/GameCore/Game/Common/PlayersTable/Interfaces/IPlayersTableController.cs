/*
 * Players table logic contract: bound to a view, started by Initialize and stopped by Dispose.
 */
using ShooterEngine.GameCore.Game.Common.PlayersTable.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.PlayersTable.Interfaces
{
    public interface IPlayersTableController : ILogic<EPlayersTableLogicUnit>
    {
        void Dispose();
        void Initialize();
    }
}
