using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.DamageIndicator.Enums;

namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.Controllers
{
    public class DamageIndicatorController : IDamageIndicator
    {
        public void BinderInitialize(IBinder<EDamageIndicatorLogicUnit> binder)
        {
            throw new System.NotImplementedException();
        }

        public void Initialize(object playerCharacter)
        {
            throw new System.NotImplementedException();
        }
    }
}
