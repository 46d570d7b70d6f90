/*
 * Inititalize hides the hit mark and hooks OnHit on every character already stored and on each one
 * added later. Any such hit turns the mark on and restarts a ShowTime countdown, which
 * CustomUpdate runs down and ends by hiding the mark.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.CrosshairHit.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.CrosshairHit.Controllers
{
    /// <summary>Flashes the hit mark on the crosshair for a moment each time a character other than the local player is hit.</summary>
    public class CrosshairHitController : ICrosshairHitController
    {
        public const float ShowTime = 0.3f;

        private readonly ICharactersStorage _charactersStorage;
        private readonly IHudController _hudController;
        /// <summary>
        /// Guards against hooking a character twice if OnAddCharacter reports one that was already
        /// listed at start.
        /// </summary>
        private readonly List<ICharacter> _watched = new List<ICharacter>();
        private float _timeLeft;

        public CrosshairHitController(ICharactersStorage charactersStorage, IHudController hudController)
        {
            _charactersStorage = charactersStorage;
            _hudController = hudController;
        }

        public void Inititalize()
        {
            _hudController.SetElementState(EHudControllerElement.CrosshireHit, false);
            foreach (var character in _charactersStorage.GetCharacters())
                Watch(character);
            _charactersStorage.OnAddCharacter += Watch;
        }

        private void Watch(ICharacter character)
        {
            // Local characters are skipped, so hits taken by the local player never flash the
            // mark; characters without a hitting controller are skipped too.
            if (character.IsLocal || _watched.Contains(character) || character.AvatarHittingController == null)
                return;

            _watched.Add(character);
            character.AvatarHittingController.OnHit += damage =>
            {
                _timeLeft = ShowTime;
                _hudController.SetElementState(EHudControllerElement.CrosshireHit, true);
            };
        }

        public void CustomUpdate(float deltaTime)
        {
            // Idle once the countdown has ended, so the mark is hidden only once per flash.
            if (_timeLeft <= 0)
                return;

            _timeLeft -= deltaTime;
            // Example with frames of 0.2: 0.3 becomes 0.1, then -0.1, and the mark is hidden on
            // the second frame.
            if (_timeLeft <= 0)
                _hudController.SetElementState(EHudControllerElement.CrosshireHit, false);
        }
    }
}
