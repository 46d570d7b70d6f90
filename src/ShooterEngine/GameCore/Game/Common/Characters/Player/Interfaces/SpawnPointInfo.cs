namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces
{
    public struct SpawnPointInfo
    {
    }
}
