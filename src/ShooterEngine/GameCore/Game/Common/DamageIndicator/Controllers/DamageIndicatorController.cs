using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.DamageIndicator.Enums;

namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.Controllers
{
    /// <summary>Keeps the local player whose hits the indicator points at; the indicator view has no logic units yet, so no direction is drawn.</summary>
    public class DamageIndicatorController : IDamageIndicator
    {
        private IBinder<EDamageIndicatorLogicUnit> _binder;
        private IPlayer _localPlayer;

        public void BinderInitialize(IBinder<EDamageIndicatorLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Initialize(IPlayer playerCharacter)
        {
            _localPlayer = playerCharacter;
        }
    }
}
