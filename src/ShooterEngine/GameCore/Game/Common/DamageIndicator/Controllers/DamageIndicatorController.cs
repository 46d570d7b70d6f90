namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.Controllers
{
    public class DamageIndicatorController : IDamageIndicator
    {
        public void Initialize(object playerCharacter)
        {
            throw new System.NotImplementedException();
        }
    }
}
