/*
 * Applies the loaded layout to the HUD. For each element the provider yields, its two anchor
 * arrays become Vector2 corners, which are passed to the HUD controller. The provider's data must
 * be loaded before Build, and Build only touches the elements the layout lists.
 */
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Implementations
{
    /// <summary>Moves each HUD element to the anchors of the loaded layout.</summary>
    public class UiLayoutDataProviderBuilder : IUiLayoutDataProviderBuilder
    {
        private readonly IUiLayoutDataProvider _uiLayoutDataProvider;
        private readonly IHudController _hudController;

        public UiLayoutDataProviderBuilder(IUiLayoutDataProvider uiLayoutDataProvider, IHudController hudController)
        {
            _uiLayoutDataProvider = uiLayoutDataProvider;
            _hudController = hudController;
        }

        public void Build()
        {
            foreach (var element in _uiLayoutDataProvider.GetElements())
            {
                var layout = element.Value;
                // Index 0 is x and index 1 is y, each cast from double to float, so an entry of
                // [0.1, 0.9] gives the corner (0.1, 0.9).
                _hudController.SetElementAnchors(element.Key,
                    new Vector2((float)layout.AnchorMin[0], (float)layout.AnchorMin[1]),
                    new Vector2((float)layout.AnchorMax[0], (float)layout.AnchorMax[1]));
            }
        }

        public void Dispose()
        {
        }
    }
}
