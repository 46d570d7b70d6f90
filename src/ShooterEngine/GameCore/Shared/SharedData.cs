using System;

namespace ShooterEngine.GameCore.Shared
{
    public class SharedData
    {
        public int GamesCount { get; internal set; }
        public object MusicVolume { get; internal set; }
        public object SoundVolume { get; internal set; }
        public int PlayerDangerPublic { get; internal set; }
        public int PlayerDangerInternal { get; internal set; }
        public object SkinName { get; internal set; }
        public string PlayerNickname { get; internal set; }
        public string SystemLanguage { get; set; }

        internal void Save()
        {
            throw new NotImplementedException();
        }
    }
}
