namespace ShooterEngine.GameCore.Game.DangerCalculator.Interfaces
{
    public interface IDangerCalculator
    {
    }
}
