namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces
{
    public interface IGameEventsInfoController
    {
        void LoadGameEventIcons();
    }
}
