using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces.Factories;

namespace ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Controllers.Factories
{
    public class ParachuteFactory : IParachuteFactory
    {
        public object CreateParachute(object player)
        {
            throw new System.NotImplementedException();
        }
    }
}
