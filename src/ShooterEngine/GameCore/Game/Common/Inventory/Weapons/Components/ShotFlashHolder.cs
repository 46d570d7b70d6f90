namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Components
{
    public class ShotFlashHolder
    {
    }
}
