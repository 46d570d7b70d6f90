/*
 * Keeps a count per currency in memory and mirrors it to PlayerPrefs under "CurrencyStorage."
 * followed by the currency name. Load reads every currency and defaults to 0. AddCurrency writes
 * the new total straight away.
 */
using System;
using System.Collections.Generic;
using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.General.Enums;
using UnityEngine;

namespace Engine.Extensions.CurrencyStorage.Controllers
{
    /// <summary>The player's wallet: one amount per currency, kept in PlayerPrefs.</summary>
    public class CurrencyStorage<T> : ICurrencyStorage<T>
    {
        private const string CurrencyPrefsKey = "CurrencyStorage.";

        private IUnityResourceProvider unityResourceProvider;
        private readonly Dictionary<ECurrencyType, int> _amounts = new Dictionary<ECurrencyType, int>();

        public CurrencyStorage(IUnityResourceProvider unityResourceProvider)
        {
            this.unityResourceProvider = unityResourceProvider;
        }

        public void AddCurrency(ECurrencyType currencyType, object reward)
        {
            // A currency that was never loaded starts from 0, because TryGetValue leaves amount at
            // its default; a reward of 5 on it gives 5.
            _amounts.TryGetValue(currencyType, out var amount);
            // Convert.ToInt32 turns a null reward into 0.
            _amounts[currencyType] = amount + Convert.ToInt32(reward);
            PlayerPrefs.SetInt(CurrencyPrefsKey + currencyType, _amounts[currencyType]);
        }

        public void Load()
        {
            foreach (ECurrencyType currencyType in Enum.GetValues(typeof(ECurrencyType)))
            {
                _amounts[currencyType] = PlayerPrefs.GetInt(CurrencyPrefsKey + currencyType, 0);
            }
        }
    }
}
