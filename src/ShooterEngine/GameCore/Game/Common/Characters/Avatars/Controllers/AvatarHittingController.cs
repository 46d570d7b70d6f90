/*
 * Relies on CustomUpdate running each frame: hits are found only by comparing hp, so several
 * losses in one frame arrive as one hit with their sum. The invulnerability and damage flags are
 * kept for other code; hit reporting does not check them.
 */
using System;
using ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Controllers
{
    /// <summary>
    /// Watches one character's hp from frame to frame and reports each loss as a hit with the hp
    /// lost. Also counts down the invulnerability that follows a spawn.
    /// </summary>
    public class AvatarHittingController : IAvatarHittingController
    {
        private readonly ICharacterModel _model;
        private int _lastHp;
        private float _invulnerabilityTimeLeft;

        public AvatarHittingController(ICharacterModel model)
        {
            _model = model;
        }

        public bool IsInvulnerability { get; set; }
        public bool TakesDamage { get; private set; } = true;
        public Action OnTouchGround { get; set; }
        public Action<object> OnHit { get; set; }

        public void Initialize()
        {
            // Takes the baseline hp, so a loss before the first update is still reported.
            _lastHp = _model.Hp;
        }

        public void CustomUpdate(float deltaTime)
        {
            if (IsInvulnerability)
            {
                _invulnerabilityTimeLeft -= deltaTime;
                // SetInvulnerability(3) stays on for about 3 seconds of updates; setting
                // IsInvulnerability true directly reuses leftover time, so with none left it ends
                // on the next update.
                IsInvulnerability = _invulnerabilityTimeLeft > 0;
            }

            var hp = _model.Hp;
            if (hp < _lastHp)
                OnHit?.Invoke(_lastHp - hp);
            _lastHp = hp;
        }

        public void SetActiveTakeDamage(bool state)
        {
            TakesDamage = state;
        }

        public void SetInvulnerability(float invulnerabilityTime)
        {
            _invulnerabilityTimeLeft = invulnerabilityTime;
            // Zero or negative time switches invulnerability off at once.
            IsInvulnerability = invulnerabilityTime > 0;
        }

        public void Dispose()
        {
            OnHit = null;
            OnTouchGround = null;
        }
    }
}
