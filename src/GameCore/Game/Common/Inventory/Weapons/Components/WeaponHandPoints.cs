namespace GameCore.Game.Common.Inventory.Weapons.Components
{
    public class WeaponHandPoints
    {
        public object LeftHandPoint { get; internal set; }
        public object RightHandPoint { get; internal set; }
    }
}
