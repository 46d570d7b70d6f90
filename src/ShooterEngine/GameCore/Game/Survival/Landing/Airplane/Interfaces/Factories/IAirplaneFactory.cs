/*
 * Creates an airplane that flies between two airplane points given by id.
 */
namespace ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces.Factories
{
    public interface IAirplaneFactory
    {
        IAirplaneController CreateAirplane(string startAirplanePoint, string finishAirplanePoint);
    }
}
