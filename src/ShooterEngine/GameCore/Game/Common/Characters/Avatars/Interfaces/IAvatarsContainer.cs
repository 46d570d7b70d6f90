/*
 * Holds four avatar controllers as settable properties, while the parachute controller is
 * read-only and set through SetParachuteController. Bot creates one with new AvatarsContainer()
 * and uses its controllers in Spawn, Die and Dispose, so they must be filled first.
 */
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces
{
    /// <summary>The parts of a character's avatar, set by the avatars container builder.</summary>
    public interface IAvatarsContainer
    {
        IAvatarAnimationController AvatarAnimationController { get; set; }
        IAvatarHittingController AvatarHittingController { get; set; }
        IAvatarController AvatarController { get; set; }
        IAvatarCameraController AvatarCameraController { get; set; }
        IParachuteController ParachuteController { get; }

        void SetParachuteController(IParachuteController parachuteController);
    }
}
