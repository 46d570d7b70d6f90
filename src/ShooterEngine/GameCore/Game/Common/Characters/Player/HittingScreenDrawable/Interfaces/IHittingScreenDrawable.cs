namespace ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Interfaces
{
    public interface IHittingScreenDrawable
    {
        void Hit();
    }
}
