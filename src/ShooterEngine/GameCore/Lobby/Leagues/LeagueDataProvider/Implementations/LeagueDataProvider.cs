/*
 * Reads league definitions from a JSON text asset into a dictionary keyed by league type, then
 * answers lookups by type or by score. LoadData has to run first, because every query throws while
 * the dictionary is still null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;
using ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Data;
using ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Enums;
using ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.Leagues.LeagueDataProvider.Implementations
{
	public class LeagueDataProvider : ILeagueDataProvider
	{
		private readonly IUnityResourceProvider _resourceProvider;

		private IDictionary<ELeagueType, LeagueData> _leaguesData;

		public LeagueDataProvider(IUnityResourceProvider resourceProvider)
		{
			_resourceProvider = resourceProvider;
		}

		public void LoadData(string leaguesJsonPath)
		{
			var jsonFile = _resourceProvider.LoadAsset<TextAsset>(leaguesJsonPath);

			if (jsonFile == null)
			{
				throw new Exception($"Error. Json: {leaguesJsonPath} - not found in resources.");
			}

			if (string.IsNullOrEmpty(jsonFile.text))
			{
				throw new Exception("Error. Json file is empty.");
			}

			// The JSON is an object whose keys are ELeagueType names. Enum.Parse is case-sensitive
			// and throws on an unknown key. A later LoadData call replaces all earlier data.
			_leaguesData = JsonMapper.ToObject<Dictionary<string, LeagueData>>(jsonFile.text)
			                         .ToDictionary(
				                         kvp => (ELeagueType) Enum.Parse(typeof(ELeagueType), kvp.Key),
				                         kvp => kvp.Value);
		}

		public LeagueData GetLeagueData(ELeagueType leagueType)
		{
			if (_leaguesData == null)
			{
				throw new Exception($"Error. Data not loaded.");
			}

			if (!_leaguesData.ContainsKey(leagueType))
			{
				throw new Exception($"Error. Not found data for leagueType: {leagueType}");
			}

			return _leaguesData[leagueType];
		}

		public ELeagueType GetLeagueTypeFromValue(int value)
		{
			if (_leaguesData == null)
			{
				throw new Exception($"Error. Data not loaded.");
			}

			// Returns the LeagueType stored inside the first entry whose inclusive range holds the
			// value, not the dictionary key. With ranges 0–99 and 100–199, a value of 100 gives
			// the second league. Overlapping ranges are resolved by the dictionary's enumeration
			// order.
			foreach (var leagueData in _leaguesData.Values)
			{
				if (value >= leagueData.LowValue && value <= leagueData.HighValue)
				{
					return leagueData.LeagueType;
				}
			}

			// A value that falls outside every range, such as a score below all LowValues, yields
			// NoLeagueYet.
			return ELeagueType.NoLeagueYet;
		}

		public IEnumerable<LeagueData> GetAllLeaguesData()
		{
			if (_leaguesData == null)
			{
				throw new Exception($"Error. Data not loaded.");
			}

			// The dictionary's live Values collection is returned rather than a copy.
			return _leaguesData.Values;
		}
	}
}
