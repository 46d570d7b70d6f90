/*
 * Each property reads PlayerPrefs under its own name when the object is constructed. Nothing is
 * written until Save copies every property back and flushes to disk. Changes made without calling
 * Save are lost. A second instance built before Save sees the old stored values.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Shared
{
    /// <summary>
    /// Player data shared between scenes, kept in PlayerPrefs.
    /// </summary>
    public class SharedData
    {
        public int GamesCount { get; internal set; } = PlayerPrefs.GetInt(nameof(GamesCount));
        /// <summary>
        /// The volumes default to 1 when nothing is stored. The counts and both danger values
        /// default to 0.
        /// </summary>
        public float MusicVolume { get; internal set; } = PlayerPrefs.GetFloat(nameof(MusicVolume), 1f);
        public float SoundVolume { get; internal set; } = PlayerPrefs.GetFloat(nameof(SoundVolume), 1f);
        public int PlayerDangerPublic { get; internal set; } = PlayerPrefs.GetInt(nameof(PlayerDangerPublic));
        public int PlayerDangerInternal { get; internal set; } = PlayerPrefs.GetInt(nameof(PlayerDangerInternal));
        /// <summary>
        /// SkinName has an explicit fallback when nothing is stored; the other strings use
        /// PlayerPrefs' default.
        /// </summary>
        public string SkinName { get; internal set; } = PlayerPrefs.GetString(nameof(SkinName), "Soldier");
        public string PlayerNickname { get; internal set; } = PlayerPrefs.GetString(nameof(PlayerNickname));
        /// <summary>
        /// Unlike the others, this setter is public, so code outside the assembly can change the
        /// language. It is still stored only by Save.
        /// </summary>
        public string SystemLanguage { get; set; } = PlayerPrefs.GetString(nameof(SystemLanguage));

        internal void Save()
        {
            PlayerPrefs.SetInt(nameof(GamesCount), GamesCount);
            PlayerPrefs.SetFloat(nameof(MusicVolume), MusicVolume);
            PlayerPrefs.SetFloat(nameof(SoundVolume), SoundVolume);
            PlayerPrefs.SetInt(nameof(PlayerDangerPublic), PlayerDangerPublic);
            PlayerPrefs.SetInt(nameof(PlayerDangerInternal), PlayerDangerInternal);
            PlayerPrefs.SetString(nameof(SkinName), SkinName);
            PlayerPrefs.SetString(nameof(PlayerNickname), PlayerNickname);
            PlayerPrefs.SetString(nameof(SystemLanguage), SystemLanguage);
            // Writes the preferences to persistent storage at once, instead of waiting for Unity
            // to do it on quit.
            PlayerPrefs.Save();
        }
    }
}
