/*
 * Kinds of barrel; the standard kind is the only one defined.
 */
namespace ShooterEngine.GameCore.Game.Common.Barrels.Enums
{
    public enum EBarrelType
    {
        Standard
    }
}
