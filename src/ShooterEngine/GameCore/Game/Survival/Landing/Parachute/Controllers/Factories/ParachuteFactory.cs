using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces.Factories;

namespace ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Controllers.Factories
{
    public class ParachuteFactory : IParachuteFactory
    {
        public IParachuteController CreateParachute(IPlayer player)
        {
            throw new System.NotImplementedException();
        }
    }
}
