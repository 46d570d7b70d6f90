/*
 * SetMap stores the player and the map corners, and Show sets Shown and tells the view to appear.
 * From then on, each CustomUpdate converts the player's world position into a normalized map point
 * with MapBuilder.ToMapPoint and sends it to the view. Nothing is sent until both a player and
 * Show are in place, and BinderInitialize must run before Show or CustomUpdate.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Enums;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.Radar.Controller
{
    /// <summary>Once shown, marks on the radar the local player's point on the map, frame by frame.</summary>
    public class RadarController : IRadar
    {
        private IBinder<ERadarLogicUnit> _binder;
        private IPlayer _player;
        private Vector3 _mapNorthEast;
        private Vector3 _mapWestSouth;

        /// <summary>
        /// Set to true only, in Show; nothing here clears it, so once shown the radar keeps
        /// updating.
        /// </summary>
        public bool Shown { get; private set; }

        public void BinderInitialize(IBinder<ERadarLogicUnit> binder)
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
            if (_player == null || !Shown)
                return;

            PlayerMapPoint = MapBuilder.ToMapPoint(_player.Position, _mapNorthEast, _mapWestSouth);
            _binder.InvokeEvent(ERadarLogicUnit.SetPlayerPoint, PlayerMapPoint);
        }

        public void Dispose()
        {
            _binder?.Dispose();
        }

        public void Show()
        {
            Shown = true;
            _binder.InvokeEvent(ERadarLogicUnit.Show);
        }
    }
}
