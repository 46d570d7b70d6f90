using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using Engine.Extensions.AudioController.Interfaces;
using ShooterEngine.General.SettingsWindow.Enums;
using ShooterEngine.General.SettingsWindow.Interfaces;

namespace ShooterEngine.General.SettingsWindow.Controllers
{
    /// <summary>The controls settings window: knows its own window state and the two it leads back to.</summary>
    public class SettingsControlsController<T> : ISettingsControlsController<T>
    {
        private readonly IWindowFSM<T> _windowFsm;
        private readonly IAudioController _audioController;
        private readonly SharedData _sharedData;
        private readonly IAnalyticsEvents _analyticsEvents;
        private IBinder<ESettingsControlsLogicUnit> _binder;
        private T _ownState;
        private T _generalState;
        private T _mainMenuState;

        public SettingsControlsController(IWindowFSM<T> windowFsm, IAudioController audioController,
            SharedData sharedData, IAnalyticsEvents analyticsEvents)
        {
            _windowFsm = windowFsm;
            _audioController = audioController;
            _sharedData = sharedData;
            _analyticsEvents = analyticsEvents;
        }

        public void BinderInitialize(IBinder<ESettingsControlsLogicUnit> binder)
        {
            _binder = binder;
        }

        public void SetFsmStates(T ownState, T generalState, T mainMenuState)
        {
            _ownState = ownState;
            _generalState = generalState;
            _mainMenuState = mainMenuState;
        }
    }
}
