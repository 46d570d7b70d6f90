namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Data
{
    public class NetworkShotData
    {
        public object Bullet { get; internal set; }
        public object Position { get; internal set; }
        public object Direction { get; internal set; }
        public object ShotTime { get; internal set; }
    }
}
