namespace ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Interfaces
{
    public interface IPlayerInfoController
    {
        void CustomUpdate(float deltaTime);
        void Dispose();
        void Initialization(object model, object statisticContainer);
    }
}
