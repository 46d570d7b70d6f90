/*
 * Events from the player info logic to its HUD view, each carrying an int.
 */
namespace ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Enums
{
    public enum EPlayerInfoLogicUnit
    {
        SetHp,
        SetKills
    }
}
