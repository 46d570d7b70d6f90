namespace ShooterEngine.GameCore.Game.Common.DamageIndicator.Controllers
{
    public interface IDamageIndicator
    {
        void Initialize(object playerCharacter);
    }
}
