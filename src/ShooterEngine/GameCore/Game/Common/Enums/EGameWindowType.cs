namespace ShooterEngine.GameCore.Game.Common.Enums
{
    public enum EGameWindowType
    {
    }
}
