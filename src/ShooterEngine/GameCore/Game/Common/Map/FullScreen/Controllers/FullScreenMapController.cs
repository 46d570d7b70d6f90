using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Controller;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Enums;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Controllers
{
    /// <summary>Holds the binder to the full-screen map view; the view has no logic units yet, so the player's point on the map is worked out but not drawn.</summary>
    public class FullScreenMapController : IFullScreenMap
    {
        private IBinder<EFullScreenMapLogicUnit> _binder;
        private IPlayer _player;
        private Vector3 _mapNorthEast;
        private Vector3 _mapWestSouth;

        public void BinderInitialize(IBinder<EFullScreenMapLogicUnit> binder)
        {
            _binder = binder;
        }

        public Vector2 PlayerMapPoint { get; private set; }

        public void SetMap(IPlayer player, Vector3 mapNorthEast, Vector3 mapWestSouth)
        {
            _player = player;
            _mapNorthEast = mapNorthEast;
            _mapWestSouth = mapWestSouth;
        }

        public void CustomUpdate(float deltaTime)
        {
            if (_player != null)
                PlayerMapPoint = MapBuilder.ToMapPoint(_player.Position, _mapNorthEast, _mapWestSouth);
        }

        public void Dispose()
        {
            _binder?.Dispose();
        }
    }
}
