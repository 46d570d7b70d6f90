namespace ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Interfaces
{
    public interface IPlayerInfoController
    {
    }
}
