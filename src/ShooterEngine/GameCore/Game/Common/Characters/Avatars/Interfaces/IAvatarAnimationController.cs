namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces
{
    public interface IAvatarAnimationController
    {
    }
}
