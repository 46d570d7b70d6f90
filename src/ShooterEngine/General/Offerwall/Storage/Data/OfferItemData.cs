using UnityEngine;

namespace ShooterEngine.General.Offerwall.Storage.Data
{
    /// <summary>One advertised app: what the player gets for installing it and when it may be offered.</summary>
    public class OfferItemData
    {
        public Enums.ECurrencyType CurrencyType { get; internal set; }
        public string Title { get; internal set; }
        public int Prize { get; internal set; }
        public Sprite Icon { get; internal set; }
        public string PackageName { get; internal set; }
        public int Id { get; internal set; }
        public int MinNumberLaunch { get; internal set; }
        public int MinTotalTime { get; internal set; }
        public string PackageNameAndroid { get; internal set; }
    }
}
