/*
 * Keeps offerwall state as one JSON record in PlayerPrefs under a fixed key, using LitJson.
 * Initialization must run first; it loads the record, or starts a fresh one when nothing is
 * stored. The setters change only memory. Nothing persists until Save writes the whole record
 * back.
 */
using System.Collections.Generic;
using LitJson;
using ShooterEngine.General.Offerwall.Storage.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.Offerwall.Storage.Controllers
{
    /// <summary>Remembers in PlayerPrefs which offers were taken, and the launch count and play time of the last one.</summary>
    public class OfferwallStorage : IOfferwallStorage
    {
        private const string OfferwallPrefsKey = "OfferwallStorage.OfferwallStorageData";

        private OfferwallStorageData _data = new OfferwallStorageData();

        public int LastNumberLaunch => _data.LastNumberLaunch;
        public int LastTotalTime => _data.LastTotalTime;

        public void Initialization()
        {
            string json = PlayerPrefs.GetString(OfferwallPrefsKey);
            _data = string.IsNullOrEmpty(json) ? new OfferwallStorageData() : JsonMapper.ToObject<OfferwallStorageData>(json);
        }

        public bool GetOfferShowState(int id)
        {
            return _data.ShownOffers.Contains(id);
        }

        public void SetOfferShowState(int id, bool state)
        {
            // Removing before adding means repeated true calls leave one entry for the id, and
            // false removes it.
            _data.ShownOffers.Remove(id);
            if (state)
                _data.ShownOffers.Add(id);
        }

        public void SetLastShow(int numberLaunch, int totalTime)
        {
            _data.LastNumberLaunch = numberLaunch;
            _data.LastTotalTime = totalTime;
        }

        public void Save()
        {
            PlayerPrefs.SetString(OfferwallPrefsKey, JsonMapper.ToJson(_data));
        }

        private class OfferwallStorageData
        {
            /// <summary>
            /// Initialized here so a fresh record starts with an empty list, not null.
            /// </summary>
            public List<int> ShownOffers { get; set; } = new List<int>();
            public int LastNumberLaunch { get; set; }
            public int LastTotalTime { get; set; }
        }
    }
}
