/*
 * Carries display data for the offer confirmation window. The setters are internal, so only code
 * in this assembly fills it, as OfferwallWindowController does.
 */
using UnityEngine;

namespace ShooterEngine.General.Offerwall.Common.Data
{
    public class OfferwallWindowData
    {
        public string Title { get; internal set; }
        public string ButtonText { get; internal set; }
        public Sprite OfferIcon { get; internal set; }
        public Sprite CurrencyIcon { get; internal set; }
        public string Caption { get; internal set; }

    }
}
