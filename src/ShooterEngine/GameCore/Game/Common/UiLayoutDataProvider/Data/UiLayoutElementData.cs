namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Data
{
    /// <summary>Where one HUD element sits on screen, as anchor corners in screen fractions.</summary>
    public class UiLayoutElementData
    {
        public double[] AnchorMin;
        public double[] AnchorMax;
    }
}
