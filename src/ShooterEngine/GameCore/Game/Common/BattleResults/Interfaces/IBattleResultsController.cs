/*
 * The logic side of the battle results window: it exchanges EBattleResultsLogicUnit messages with
 * the view, opens and closes as a window, and takes the player, rank, reward and danger change to
 * show, with a separate call to show the danger part.
 */
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using Engine.LBV.Interfaces;
using System;
using Engine.Extensions.WindowController.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces
{
    public interface IBattleResultsController : ILogic<EBattleResultsLogicUnit>, IWindow
    {
        event Action OnClose;
        event Action OnOpen;

        void Dispose();
        void Initialize(IPlayer player);
        void SetDangerDelta(int dangerDelta);
        void SetRank(int rank);
        void SetReward(int reward);
        void ShowDanger();
    }
}
