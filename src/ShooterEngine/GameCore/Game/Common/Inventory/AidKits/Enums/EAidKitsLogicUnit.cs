/*
 * Messages an aid kits binder carries; SetCount is the only one.
 */
namespace ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Enums
{
    public enum EAidKitsLogicUnit
    {
        SetCount
    }
}
