using System;

namespace ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Data
{
    /// <summary>One map of the maps table: its key and whether matchmaking may pick it.</summary>
    [Serializable]
    public class MapInfo
    {
        public string Key;
        public bool Enabled;
    }
}
