namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBotMediator
    {
        void AddBot(IBot bot);
    }
}
