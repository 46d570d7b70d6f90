namespace ShooterEngine.General.Enums
{
    public enum EHitType
    {
    }
}
