namespace ShooterEngine.General.Enums
{
    public enum EWeaponType
    {
    }
}
