/*
 * Turns each game window state into two effects in a fixed order: the window controller opens that
 * state's window, then the input lock is set from the state. Initialize and Advance share this one
 * step.
 */
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;

namespace ShooterEngine.General.WindowFSM.Controllers
{
    /// <summary>Opens the window of each state; game input is locked while any window is open.</summary>
    public class GameWindowFsm : IWindowFSM<EGameWindowType>
    {
        private IWindowController<EGameWindowType> windowController;
        private IInputController inputController;

        public GameWindowFsm(IWindowController<EGameWindowType> windowController, IInputController inputController)
        {
            this.windowController = windowController;
            this.inputController = inputController;
        }

        public void Initialize(EGameWindowType state)
        {
            Advance(state);
        }

        public void Advance(EGameWindowType state)
        {
            windowController.Open(state);
            // Only NothingWindow unlocks input, and every other state locks it.
            inputController.SetInputLockState(state != EGameWindowType.NothingWindow);
        }
    }
}
