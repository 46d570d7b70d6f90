using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.Factories;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Controller.Factories
{
    public class PlayerViewsFactory : IPlayerViewsFactory
    {
        public object CreateLocalViewNetwork(object skinName)
        {
            throw new System.NotImplementedException();
        }
    }
}
