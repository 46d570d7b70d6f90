/*
 * Contract for text lookup by key, with a callback when the language changes.
 */
using System;

namespace Engine.PluginWrappers.Localization.Interfaces
{
    public interface ITranslator
    {
        Action OnLanguageChange { get; set; }

        void Dispose();
        string Get(string v);
    }
}
