/*
 * Moves a player straight down each frame from wherever it is until it reaches ground height. It
 * then stops updating and raises the player's touch-ground callback.
 */
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Interfaces;

namespace ShooterEngine.GameCore.Game.Survival.Landing.Parachute.Controllers
{
    /// <summary>Lowers a player who jumped from the airplane down to the ground at a steady speed, and reports the touchdown.</summary>
    public class ParachuteController : IParachuteController
    {
        public const float FallSpeed = 20f;
        public const float GroundHeight = 0f;

        private readonly IPlayer _player;
        private readonly IUnityEventMediator _unityEventMediator;
        private bool _falling;

        public ParachuteController(IPlayer player, IUnityEventMediator unityEventMediator)
        {
            _player = player;
            _unityEventMediator = unityEventMediator;
        }

        public void InitializeAirdrop()
        {
            // The flag stops a second call from subscribing Fall twice, which would double the
            // fall speed.
            if (!_falling)
                _unityEventMediator.OnUpdate += Fall;
            _falling = true;
        }

        private void Fall(float deltaTime)
        {
            var position = _player.Position;
            position.y -= FallSpeed * deltaTime;
            // The last step is clamped to the ground: at 20 units per second and 0.05 s per frame,
            // a player at height 0.6 would reach −0.4, and is set to 0 instead.
            var landed = position.y <= GroundHeight;
            if (landed)
                position.y = GroundHeight;
            _player.Model.SetPosition(position, false);

            if (!landed)
                return;

            // Clearing the flag lets a later InitializeAirdrop start a new fall.
            _falling = false;
            _unityEventMediator.OnUpdate -= Fall;
            _player.AvatarHittingController.OnTouchGround?.Invoke();
        }
    }
}
