namespace ShooterEngine.GameCore.Game.Common.Barrels.BarrelsInfoDataProvider.Interfaces
{
    public interface IBarrelsInfoDataProvider
    {
    }
}
