// Stand-in for the I2 Localization SDK wrapper. The SDK and its term tables are not here, so every
// term comes back as itself, as the SDK does for a term with no translation. The language is read
// and stored through the two callbacks.
using System;
using Engine.PluginWrappers.Localization.Interfaces;

namespace Engine.PluginWrappers.Localization.Controllers
{
    public class I2TranslateController : ITranslator
    {
        private readonly Func<string> _getLanguage;
        private readonly Action<string> _setLanguage;

        public I2TranslateController(Func<string> getLanguage, Action<string> setLanguage)
        {
            _getLanguage = getLanguage;
            _setLanguage = setLanguage;
        }

        public Action OnLanguageChange { get; set; }

        public void Initialize()
        {
            _setLanguage(_getLanguage() ?? "English");
        }

        public string Get(string term)
        {
            return term;
        }

        public void Dispose()
        {
            OnLanguageChange = null;
        }
    }
}
