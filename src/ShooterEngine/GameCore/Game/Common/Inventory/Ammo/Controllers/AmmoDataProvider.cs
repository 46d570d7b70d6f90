/*
 * Keeps a map from bullet name to start quantity, read from a JSON asset. LoadData replaces the
 * whole map, and lookups and random picks then use it. Until LoadData runs the map is empty, so
 * every bullet name starts at 0.
 */
using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.Unity.UnityResourceProviders.Extensions;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Ammo.Controllers
{
    /// <summary>Loads the ammo table: how many bullets of each kind a new stock holds.</summary>
    public class AmmoDataProvider : IAmmoDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;
        /// <summary>
        /// Starts as an empty map rather than null, so lookups before LoadData return 0 instead of
        /// failing.
        /// </summary>
        private Dictionary<string, int> _startQuantities = new Dictionary<string, int>();

        public AmmoDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        /// <summary>A bullet kind missing from the table starts empty.</summary>
        public int GetStartQuantity(string bulletName)
        {
            return _startQuantities.TryGetValue(bulletName, out var quantity) ? quantity : 0;
        }

        public string GetRandomBulletName()
        {
            // The keys are copied on each call, and the pick is made from that array.
            var bulletNames = _startQuantities.Keys.ToArray();
            // Random.Range with int bounds excludes the upper bound, so for 3 names the index is
            // 0, 1 or 2.
            return bulletNames[UnityEngine.Random.Range(0, bulletNames.Length)];
        }

        public void LoadData(string assetPath)
        {
            // The map is replaced outright: names from an earlier load are dropped, not merged.
            _startQuantities = _resourceProvider.LoadJson<Dictionary<string, int>>(assetPath);
        }
    }
}
