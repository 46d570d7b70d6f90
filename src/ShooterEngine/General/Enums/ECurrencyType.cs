/*
 * Currency kinds an offer can pay out; soft is the only one.
 */
namespace ShooterEngine.General.Enums
{
    public enum ECurrencyType
    {
        Soft
    }
}
