/*
 * LoadData replaces the whole map with the JSON of the Default asset in the given folder; until
 * then the map is empty and GetElements yields nothing. GetElements is lazy and parses each key as
 * a HUD element name only when it reaches that key, so a key that names no element throws partway
 * through enumeration.
 */
using System;
using System.Collections.Generic;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Data;
using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Implementations
{
    /// <summary>Loads the default HUD layout from the layouts folder: the anchor corners of each listed HUD element.</summary>
    public class UiLayoutDataProvider : IUiLayoutDataProvider
    {
        private const string DefaultLayoutName = "Default";

        private readonly IUnityResourceProvider _resourceProvider;
        private Dictionary<string, UiLayoutElementData> _elements = new Dictionary<string, UiLayoutElementData>();

        public UiLayoutDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public IEnumerable<KeyValuePair<EHudControllerElement, UiLayoutElementData>> GetElements()
        {
            foreach (var element in _elements)
                yield return new KeyValuePair<EHudControllerElement, UiLayoutElementData>(
                    (EHudControllerElement)Enum.Parse(typeof(EHudControllerElement), element.Key), element.Value);
        }

        public void LoadData(string folderPath)
        {
            // The path is joined by plain concatenation, so the folder path needs its own trailing
            // separator: "Layouts/" gives "Layouts/Default".
            var assetPath = folderPath + DefaultLayoutName;
            _elements = _resourceProvider.LoadJson<Dictionary<string, UiLayoutElementData>>(assetPath);
        }
    }
}
