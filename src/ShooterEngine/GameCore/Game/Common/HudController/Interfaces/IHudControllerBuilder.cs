/*
 * Contract for preparing the HUD. The player is passed untyped, as object.
 */
namespace ShooterEngine.GameCore.Game.Common.HudController.Interfaces
{
    public interface IHudControllerBuilder
    {
        void Build(object playerCharacter);
    }
}
