/*
 * OfferwallWindowView raises the two button presses and acts on Show and Close.
 */
namespace ShooterEngine.General.Offerwall.Common.Enums
{
    public enum EOfferwallWindowLogicUnit
    {
        ButtonSelectPress,
        ButtonClosePress,
        Show,
        Close
    }
}
