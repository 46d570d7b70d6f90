/*
 * The hit kind passed to TakeDamage; Normal is its only value.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Enums
{
    public enum EHitType
    {
        Normal
    }
}
