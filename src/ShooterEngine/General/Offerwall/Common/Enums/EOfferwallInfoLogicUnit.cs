/*
 * Events exchanged between the offerwall button logic and its view.
 */
namespace ShooterEngine.General.Offerwall.Common.Enums
{
    public enum EOfferwallInfoLogicUnit
    {
        Show,
        Hide,
        ButtonOfferPress,
        SetMessage,
        SetCurrency
    }
}
