using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Enums;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace GameCore.Game.Common.BattleResults.Controllers
{
    public class BattleResultsPersonController : IBattleResultsPerson
    {
        public void BinderInitialize(IBinder<EBattleResultsPersonLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public void Close()
        {
            throw new System.NotImplementedException();
        }

        public void Initialize(IPlayer localPlayer)
        {
            throw new System.NotImplementedException();
        }

        public void Show()
        {
            throw new System.NotImplementedException();
        }
    }
}
