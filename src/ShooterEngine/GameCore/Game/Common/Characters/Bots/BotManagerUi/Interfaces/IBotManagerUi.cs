namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Interfaces
{
    public interface IBotManagerUi
    {
        void Dispose();
        void Initialization();
    }
}
