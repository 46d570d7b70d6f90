namespace ShooterEngine.General.Offerwall.Common.Enums
{
    public enum EOfferwallWindowLogicUnit
    {
    }
}
