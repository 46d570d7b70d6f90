/*
 * Button presses from the view reach this logic as events, set the open flag and are echoed back
 * to the view as SetOpened. While the map is open and SetMap has supplied a player, each
 * CustomUpdate turns the player's world position into a normalized map point with
 * MapBuilder.ToMapPoint, stores it and sends it to the view. BinderInitialize must run before
 * SetMap, because SetMap closes the map through the binder.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.Radar.Controller;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Enums;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Map.FullScreen.Controllers
{
    /// <summary>The full-screen map, opened and closed by its buttons: while open, it marks the local player's point on the map, frame by frame.</summary>
    public class FullScreenMapController : IFullScreenMap
    {
        private IBinder<EFullScreenMapLogicUnit> _binder;
        private IPlayer _player;
        private Vector3 _mapNorthEast;
        private Vector3 _mapWestSouth;
        private bool _opened;

        public void BinderInitialize(IBinder<EFullScreenMapLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EFullScreenMapLogicUnit.OpenButtonPressed, someObject => SetOpened(true));
            _binder.AddListenerObject(EFullScreenMapLogicUnit.CloseButtonPressed, someObject => SetOpened(false));
        }

        public Vector2 PlayerMapPoint { get; private set; }

        public void SetMap(IPlayer player, Vector3 mapNorthEast, Vector3 mapWestSouth)
        {
            _player = player;
            _mapNorthEast = mapNorthEast;
            _mapWestSouth = mapWestSouth;
            // Every SetMap starts the map closed, so rebuilding it for a new player never leaves
            // the window open.
            SetOpened(false);
        }

        private void SetOpened(bool opened)
        {
            _opened = opened;
            _binder.InvokeEvent(EFullScreenMapLogicUnit.SetOpened, opened);
            // Passing 0 as the frame time refreshes the mark at once, so opening shows the current
            // position without waiting a frame; when closing, CustomUpdate returns early.
            CustomUpdate(0);
        }

        public void CustomUpdate(float deltaTime)
        {
            if (_player == null || !_opened)
                return;

            PlayerMapPoint = MapBuilder.ToMapPoint(_player.Position, _mapNorthEast, _mapWestSouth);
            _binder.InvokeEvent(EFullScreenMapLogicUnit.SetPlayerPoint, PlayerMapPoint);
        }

        public void Dispose()
        {
            _binder?.Dispose();
        }
    }
}
