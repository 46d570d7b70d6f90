namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.Builders
{
    public interface IPlayerBuilder
    {
    }
}
