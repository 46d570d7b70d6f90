using ShooterEngine.General.Enums;
using UnityEngine;

namespace ShooterEngine.General.Offerwall.Storage.Data
{
    public class OfferItemData
    {
        public Enums.ECurrencyType CurrencyType { get; internal set; }
        public object Title { get; internal set; }
        public object Prize { get; internal set; }
        public Sprite Icon { get; internal set; }
        public string PackageName { get; internal set; }
        public object Id { get; internal set; }
        public int MinNumberLaunch { get; internal set; }
        public int MinTotalTime { get; internal set; }
        public string PackageNameAndroid { get; internal set; }
    }
}
