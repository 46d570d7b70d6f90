/*
 * Reads typed game settings from the JSON table at Resources path Jsons/Configs, which is loaded
 * on the first lookup and kept afterwards. Each typed getter gets the key's text through GetValue
 * and parses it. A missing key throws.
 */
using System;
using System.Globalization;
using Engine.Extensions.ConfigsProvider.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;

namespace Engine.Extensions.ConfigsProvider.Controllers
{
    /// <summary>Game settings read from a JSON object whose keys are EConfigProperty names.</summary>
    public class ConfigsProvider<T> : IConfigsProvider<T>
    {
        private const string ConfigsJsonPath = "Jsons/Configs";

        private readonly IUnityResourceProvider _resourceProvider;
        private JsonData _configs;

        public ConfigsProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public bool GetBooleanValue(EConfigProperty property) => bool.Parse(GetValue(property));

        /// <summary>
        /// Invariant culture keeps "1.5" parsing as one and a half under any system locale.
        /// </summary>
        public float GetFloatValue(EConfigProperty property) => float.Parse(GetValue(property), CultureInfo.InvariantCulture);

        public int GetIntegerValue(EConfigProperty property) => int.Parse(GetValue(property), CultureInfo.InvariantCulture);

        private string GetValue(EConfigProperty property)
        {
            if (_configs == null)
                _configs = _resourceProvider.LoadJson<JsonData>(ConfigsJsonPath);

            string key = property.ToString();
            if (!_configs.ContainsKey(key))
                throw new Exception($"Error. Not found config: {key}");

            JsonData value = _configs[key];
            // Doubles are formatted invariantly, so 2.5 becomes "2.5" and float.Parse reads it
            // back. Other kinds use JsonData.ToString.
            return value.IsDouble ? ((double)value).ToString(CultureInfo.InvariantCulture) : value.ToString();
        }
    }
}
