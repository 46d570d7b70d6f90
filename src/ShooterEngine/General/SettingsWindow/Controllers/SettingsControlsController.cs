/*
 * Window logic for the controls settings screen, one state of a window state machine. SetFsmStates
 * records the three states it deals with and makes the general settings state BackState. When the
 * view raises MainMenuPress, the listener advances the machine to the stored main menu state.
 * SetFsmStates must come before that press, because until then the stored state is default(T).
 */
using Engine.Extensions.WindowController.Controllers;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using Engine.Extensions.AudioController.Interfaces;
using ShooterEngine.General.SettingsWindow.Enums;
using ShooterEngine.General.SettingsWindow.Interfaces;

namespace ShooterEngine.General.SettingsWindow.Controllers
{
    /// <summary>The controls settings window: back leads to general settings, its main menu button to the main menu.</summary>
    public class SettingsControlsController<T> : FsmWindowController<T>, ISettingsControlsController<T>
    {
        private readonly IAudioController _audioController;
        private readonly SharedData _sharedData;
        private readonly IAnalyticsEvents _analyticsEvents;
        private IBinder<ESettingsControlsLogicUnit> _binder;
        private T _ownState;
        private T _mainMenuState;

        public SettingsControlsController(IWindowFSM<T> windowFsm, IAudioController audioController,
            SharedData sharedData, IAnalyticsEvents analyticsEvents)
            : base(windowFsm, default)
        {
            _audioController = audioController;
            _sharedData = sharedData;
            _analyticsEvents = analyticsEvents;
        }

        public void BinderInitialize(IBinder<ESettingsControlsLogicUnit> binder)
        {
            _binder = binder;
            // Reads _mainMenuState at press time, so a later SetFsmStates call changes where the
            // button leads.
            _binder.AddListenerObject(ESettingsControlsLogicUnit.MainMenuPress, someObject => WindowFsm.Advance(_mainMenuState));
        }

        public void SetFsmStates(T ownState, T generalState, T mainMenuState)
        {
            _ownState = ownState;
            BackState = generalState;
            _mainMenuState = mainMenuState;
        }
    }
}
