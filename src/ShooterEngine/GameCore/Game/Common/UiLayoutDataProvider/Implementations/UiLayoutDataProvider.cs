using System;
using System.Collections.Generic;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Data;
using ShooterEngine.GameCore.Game.Common.UiLayoutDataProvider.Interfaces;
using UnityEngine;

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
            var assetPath = folderPath + DefaultLayoutName;
            TextAsset textAsset = _resourceProvider.LoadAsset<TextAsset>(assetPath);

            if (textAsset == null)
                throw new Exception($"Error. Json: {assetPath} - not found in resources.");

            _elements = JsonMapper.ToObject<Dictionary<string, UiLayoutElementData>>(textAsset.text);
        }
    }
}
