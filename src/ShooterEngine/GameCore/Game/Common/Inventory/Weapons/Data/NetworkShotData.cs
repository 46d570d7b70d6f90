namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Data
{
	public class NetworkShotData
	{
	}
}
