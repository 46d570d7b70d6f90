namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.Factories
{
    public interface IPlayerViewsFactory
    {
        object CreateLocalViewNetwork(object skinName);
    }
}
