namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces
{
    public interface IAvatarsContainer
    {
        IAvatarAnimationController AvatarAnimationController { get; set; }
        IAvatarHittingController AvatarHittingController { get; set; }
        object AvatarController { get; set; }
        object AvatarCameraController { get; set; }
        object ParachuteController { get; set; }
    }
}
