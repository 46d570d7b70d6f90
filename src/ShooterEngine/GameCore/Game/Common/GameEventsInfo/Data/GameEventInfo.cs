using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Data
{
    /// <summary>One line of the game events feed: who killed whom, and the icon of the weapon.</summary>
    public class GameEventInfo
    {
        public string KillerName;
        public Sprite WeaponIcon;
        public string VictimName;
    }
}
