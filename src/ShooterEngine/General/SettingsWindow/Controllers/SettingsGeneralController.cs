using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Login.Interfaces;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using Engine.Extensions.AudioController.Interfaces;
using ShooterEngine.General.SettingsWindow.Enums;
using ShooterEngine.General.SettingsWindow.Interfaces;

namespace ShooterEngine.General.SettingsWindow.Controllers
{
    /// <summary>The general settings window: knows its own window state and the one to go back to, and puts the saved music and sound volumes into effect.</summary>
    public class SettingsGeneralController<T> : ISettingsGeneralController<T>
    {
        private readonly IWindowFSM<T> _windowFsm;
        private readonly INicknameValidator _nicknameValidator;
        private readonly SharedData _sharedData;
        private readonly IAudioController _audioController;
        private readonly IAnalyticsEvents _analyticsEvents;
        private IBinder<ESettingsGeneralLogicUnit> _binder;
        private T _ownState;
        private T _backState;

        public SettingsGeneralController(IWindowFSM<T> windowFsm, INicknameValidator nicknameValidator,
            SharedData sharedData, IAudioController audioController, IAnalyticsEvents analyticsEvents)
        {
            _windowFsm = windowFsm;
            _nicknameValidator = nicknameValidator;
            _sharedData = sharedData;
            _audioController = audioController;
            _analyticsEvents = analyticsEvents;
        }

        public void BinderInitialize(IBinder<ESettingsGeneralLogicUnit> binder)
        {
            _binder = binder;
        }

        public void SetFsmStates(T ownState, T backState)
        {
            _ownState = ownState;
            _backState = backState;
        }

        public void Initialize()
        {
            _audioController.SetMusicVolume(_sharedData.MusicVolume);
            _audioController.SetSoundsVolume(_sharedData.SoundVolume);
        }
    }
}
