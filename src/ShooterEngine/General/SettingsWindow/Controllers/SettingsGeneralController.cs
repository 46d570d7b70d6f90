using Engine.Extensions.WindowController.Controllers;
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
    /// <summary>The general settings window: knows its own window state and the one its back button leads to, and puts the saved music and sound volumes into effect.</summary>
    public class SettingsGeneralController<T> : FsmWindowController<T>, ISettingsGeneralController<T>
    {
        private readonly INicknameValidator _nicknameValidator;
        private readonly SharedData _sharedData;
        private readonly IAudioController _audioController;
        private readonly IAnalyticsEvents _analyticsEvents;
        private IBinder<ESettingsGeneralLogicUnit> _binder;
        private T _ownState;

        public SettingsGeneralController(IWindowFSM<T> windowFsm, INicknameValidator nicknameValidator,
            SharedData sharedData, IAudioController audioController, IAnalyticsEvents analyticsEvents)
            : base(windowFsm, default)
        {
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
            BackState = backState;
        }

        public void Initialize()
        {
            _audioController.SetMusicVolume(_sharedData.MusicVolume);
            _audioController.SetSoundsVolume(_sharedData.SoundVolume);
        }
    }
}
