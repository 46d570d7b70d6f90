/*
 * Calls that drive one avatar: move input, jump, rotation, collision, visibility, flashing and
 * walk sound, plus Dispose to tear it down.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Interfaces
{
    /// <summary>Moves and shows a character's avatar in the scene.</summary>
    public interface IAvatarController
    {
        void Dispose();
        void InputMoveAxis(Vector2 moveAxis);
        void Jump();
        void SetCollisionState(bool state);
        void SetFlashing(float time);
        void SetRotation(Vector3 eulerAngles);
        void SetVisible(bool visible);
        void SetWalkAudioState(bool state);
    }
}
