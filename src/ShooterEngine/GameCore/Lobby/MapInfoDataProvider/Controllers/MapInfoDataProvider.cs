/*
 * Holds the maps table in memory. LoadData deserializes a JSON asset into a MapInfo list through
 * the resource provider and replaces the held list. GetAllMapsInfo returns that held list itself,
 * so a caller keeps the old list after a reload unless it fetches again.
 */
using System.Collections.Generic;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Data;
using ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Interfaces;

namespace ShooterEngine.GameCore.Lobby.MapInfoDataProvider.Controllers
{
    /// <summary>Reads the maps table, a JSON list of map keys with their enabled flags.</summary>
    public class MapInfoDataProvider : IMapInfoDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;
        /// <summary>
        /// Empty until LoadData runs, so reading before loading yields no maps.
        /// </summary>
        private List<MapInfo> _mapsInfo = new List<MapInfo>();

        public MapInfoDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public IEnumerable<MapInfo> GetAllMapsInfo()
        {
            return _mapsInfo;
        }

        public void LoadData(string assetPath)
        {
            _mapsInfo = _resourceProvider.LoadJson<List<MapInfo>>(assetPath);
        }
    }
}
