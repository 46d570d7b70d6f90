namespace ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces
{
    public interface IBattleResultsPerson
    {
    }
}
