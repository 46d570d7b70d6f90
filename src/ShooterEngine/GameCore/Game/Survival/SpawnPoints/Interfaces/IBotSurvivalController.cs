/*
 * Contract for starting a bot's survival flight with a given airplane controller.
 */
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Interfaces
{
    public interface IBotSurvivalController
    {
        void StartFlight(IAirplaneController airplaneController);
    }
}
