namespace ShooterEngine.General.SettingsWindow.Enums
{
	/// <summary>
	/// The first three events go from view to logic, the other four from logic to view.
	/// </summary>
	public enum ESettingsGeneralLogicUnit
	{
		NicknameChanged,
		MusicVolumeChanged,
		SoundVolumeChanged,
		SetNicknameText,
		SetNicknameMessageText,
		SetMusicVolume,
		SetSoundVolume
	}
}
