namespace GameCore.Game.Common.Inventory.Weapons.Components
{
    public class WeaponHandPoints
    {
    }
}
