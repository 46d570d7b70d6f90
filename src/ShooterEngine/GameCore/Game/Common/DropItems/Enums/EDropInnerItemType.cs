namespace ShooterEngine.GameCore.Game.Common.DropItems.Enums
{
    /// <summary>The table an item in a drop item comes from.</summary>
    public enum EDropInnerItemType
    {
        Ammo,
        Armor,
        Grenade,
        AidKit
    }
}
