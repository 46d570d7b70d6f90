/*
 * Resolves scene services from the Zenject container and subscribes a teardown to
 * gameSceneLogic.OnExit. The teardown switches the window FSM to NothingWindow, disposes the round
 * controller so its audio sources are returned, hides the HUD root and unlocks the cursor. Every
 * Build call adds one more handler.
 */
namespace ShooterEngine.GameCore.Game.Common.GameSceneLogic.Controllers
{
    using Engine.Extensions.AudioController.Interfaces;
    using Engine.Extensions.WindowFSM.Interfaces;
    using HudController.Interfaces;
    using InputController.Interfaces;
    using Interfaces;
    using GameRound.Interfaces;
    using GameMode.Session.Interfaces;
    using Zenject;
    using Enums;

    public class GameSceneBuilder : IGameSceneBuilder
    {
        private readonly DiContainer _container;

        public GameSceneBuilder(DiContainer container)
        {
            _container = container;
        }

        public void Build()
        {
            IHudController hudController = _container.Resolve<IHudController>();
            IInputController inputController = _container.Resolve<IInputController>();
            IGameRoundController gameRoundController = _container.Resolve<IGameRoundController>();
            IGameSceneLogic gameSceneLogic = _container.Resolve<IGameSceneLogic>();
            IWindowFSM<EGameWindowType> windowFsm = _container.Resolve<IWindowFSM<EGameWindowType>>();

            // The lambda captures the instances resolved above, so the teardown acts on those
            // objects and does not resolve them again at exit.
            gameSceneLogic.OnExit += () =>
            {
                windowFsm.Advance(EGameWindowType.NothingWindow);

                gameRoundController.Dispose();

                hudController.DeactivateHudRoot();

                inputController.SetCursorLockState(false);
            };
        }
    }
}
