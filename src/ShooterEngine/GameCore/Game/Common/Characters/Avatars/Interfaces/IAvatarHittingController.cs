/*
 * Per-frame hit watcher for an avatar: callbacks for hits and ground contact, an invulnerability
 * flag with a timed setter, and a switch for taking damage.
 */
using Engine.Extensions.Unity.Interfaces;
using System;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces
{
    public interface IAvatarHittingController : IUpdatable
    {
        bool IsInvulnerability { get; set; }
        bool TakesDamage { get; }
        Action OnTouchGround { get; set; }
        Action<object> OnHit { get; set; }

        void Dispose();
        void Initialize();
        void SetActiveTakeDamage(bool state);
        void SetInvulnerability(float invulnerabilityTime);
    }
}
