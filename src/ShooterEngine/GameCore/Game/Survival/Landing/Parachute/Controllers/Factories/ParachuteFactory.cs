/*
 * Creates one parachute controller per player, all sharing the same update mediator. A controller
 * does nothing until InitializeAirdrop is called, and it unhooks itself from updates once the
 * player lands.
 */
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces.Factories;

namespace ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Controllers.Factories
{
    public class ParachuteFactory : IParachuteFactory
    {
        private readonly IUnityEventMediator _unityEventMediator;

        public ParachuteFactory(IUnityEventMediator unityEventMediator)
        {
            _unityEventMediator = unityEventMediator;
        }

        public IParachuteController CreateParachute(IPlayer player)
        {
            return new ParachuteController(player, _unityEventMediator);
        }
    }
}
