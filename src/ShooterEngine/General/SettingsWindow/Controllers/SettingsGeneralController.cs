/*
 * Every view event arrives through the binder and ends in SharedData. A volume change is stored
 * and saved at once, then applied to the audio controller from the stored value. A nickname edit
 * must pass the validator before it is saved. Initialize sends SharedData the other way, into the
 * audio controller and the view, so BinderInitialize must run before it.
 */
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
    /// <summary>The general settings window: knows its own window state and the one its back button leads to, puts the saved music and sound volumes into effect, and saves the nickname and volumes the player changes.</summary>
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
            // The payload is the field text that the view sends when editing ends.
            _binder.AddListenerObject(ESettingsGeneralLogicUnit.NicknameChanged, nickname => ChangeNickname((string)nickname));
            _binder.AddListenerObject(ESettingsGeneralLogicUnit.MusicVolumeChanged, volume =>
            {
                // The cast needs a boxed float, which slider events supply; storage is written on
                // every value change, so dragging a slider saves many times.
                _sharedData.MusicVolume = (float)volume;
                _sharedData.Save();
                _audioController.SetMusicVolume(_sharedData.MusicVolume);
            });
            _binder.AddListenerObject(ESettingsGeneralLogicUnit.SoundVolumeChanged, volume =>
            {
                _sharedData.SoundVolume = (float)volume;
                _sharedData.Save();
                _audioController.SetSoundsVolume(_sharedData.SoundVolume);
            });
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
            // Setting the sliders here raises their change events whenever a value changes, so
            // each volume is saved and applied once more.
            _binder.InvokeEvent(ESettingsGeneralLogicUnit.SetNicknameText, _sharedData.PlayerNickname);
            _binder.InvokeEvent(ESettingsGeneralLogicUnit.SetMusicVolume, _sharedData.MusicVolume);
            _binder.InvokeEvent(ESettingsGeneralLogicUnit.SetSoundVolume, _sharedData.SoundVolume);
        }

        /// <summary>A valid nickname is saved; a rejected one leaves the saved nickname in the field and the reason beside it.</summary>
        private void ChangeNickname(string nickname)
        {
            if (_nicknameValidator.IsValid(nickname, out var reason))
            {
                _sharedData.PlayerNickname = nickname;
                _sharedData.Save();
            }
            // Runs for both outcomes: after a valid edit it writes the new name into the field,
            // after a rejected one it restores the old name.
            _binder.InvokeEvent(ESettingsGeneralLogicUnit.SetNicknameText, _sharedData.PlayerNickname);
            // The validator's reason is sent for a valid name too, so what it returns then
            // replaces any earlier message.
            _binder.InvokeEvent(ESettingsGeneralLogicUnit.SetNicknameMessageText, reason);
        }
    }
}
