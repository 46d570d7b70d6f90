/*
 * Logic for the results figure of one person: it takes the local player and shows or closes
 * through EBattleResultsPersonLogicUnit messages.
 */
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces
{
    public interface IBattleResultsPerson : ILogic<EBattleResultsPersonLogicUnit>
    {
        void Close();
        void Initialize(IPlayer localPlayer);
        void Show();
    }
}
