using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;

namespace ShooterEngine.General.WindowFSM.Controllers
{
    public class GameWindowFsm
    {
        private IWindowController<EGameWindowType> windowController;
        private IInputController inputController;

        public GameWindowFsm(IWindowController<EGameWindowType> windowController, IInputController inputController)
        {
            this.windowController = windowController;
            this.inputController = inputController;
        }
    }
}
