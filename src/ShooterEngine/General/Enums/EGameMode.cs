namespace ShooterEngine.General.Enums
{
    public enum EGameMode
    {
    }
}
