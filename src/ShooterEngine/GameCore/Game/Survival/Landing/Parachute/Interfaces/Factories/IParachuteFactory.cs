/*
 * Creates the parachute controller that lowers a given player to the ground.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces.Factories
{
    public interface IParachuteFactory
    {
        IParachuteController CreateParachute(IPlayer player);
    }
}
