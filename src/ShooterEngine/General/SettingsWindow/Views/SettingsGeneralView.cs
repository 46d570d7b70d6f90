/*
 * Links the general settings widgets to the binder in both directions. Logic events set the
 * nickname field, the message text and the slider values. Widget events send the player's edits
 * back. The nickname is reported only when editing ends, while the sliders report every value
 * change, including changes caused by the Set events.
 */
using ShooterEngine.General.SettingsWindow.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.WindowController.Views;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.General.SettingsWindow.Views
{
    public class SettingsGeneralView : WindowView, IView<ESettingsGeneralLogicUnit>
    {
        [SerializeField] private InputField _nicknameInputField;
        [SerializeField] private Text _nicknameMessageText;
        [SerializeField] private Slider _musicVolumeSlider;
        [SerializeField] private Slider _soundVolumeSlider;

        private IBinder<ESettingsGeneralLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESettingsGeneralLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(ESettingsGeneralLogicUnit.SetNicknameText, nickname => _nicknameInputField.text = (string)nickname);
            _binder.AddListenerObject(ESettingsGeneralLogicUnit.SetNicknameMessageText, message => _nicknameMessageText.text = (string)message);
            // Volume payloads must be boxed floats, as the controller sends them.
            _binder.AddListenerObject(ESettingsGeneralLogicUnit.SetMusicVolume, volume => _musicVolumeSlider.value = (float)volume);
            _binder.AddListenerObject(ESettingsGeneralLogicUnit.SetSoundVolume, volume => _soundVolumeSlider.value = (float)volume);
            // onEndEdit fires when the field loses focus or the text is submitted, not on each
            // keystroke.
            _nicknameInputField.onEndEdit.AddListener(nickname => _binder.InvokeEvent(ESettingsGeneralLogicUnit.NicknameChanged, nickname));
            _musicVolumeSlider.onValueChanged.AddListener(volume => _binder.InvokeEvent(ESettingsGeneralLogicUnit.MusicVolumeChanged, volume));
            _soundVolumeSlider.onValueChanged.AddListener(volume => _binder.InvokeEvent(ESettingsGeneralLogicUnit.SoundVolumeChanged, volume));
        }
    }
}
