namespace ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces.Factories
{
    public interface IParachuteFactory
    {
        object CreateParachute(object player);
    }
}
