/*
 * The single event an IHittingScreenDrawable raises to its view.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Enums
{
    public enum EHittingScreenDrawableLogicUnit
    {
        DrawHittingScreenImage
    }
}
