/*
 * Barrel actions keyed by name: explode, set position and hit.
 */
namespace ShooterEngine.GameCore.Game.Common.Barrels.Enums
{
    public enum EBarrelLogicUnit
    {
        Explode,
        SetPosition,
        Hit
    }
}
