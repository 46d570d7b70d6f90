/*
 * Each frame CustomUpdate asks the characters storage for the local character and all characters,
 * filters and maps them into position-and-text pairs, and raises one SetDecals event through the
 * binder with the whole array. The four setters only store values that the next CustomUpdate
 * reads, so a change shows from the next frame on. BinderInitialize must run before the first
 * CustomUpdate, since the event goes through the binder.
 */
using System.Collections.Generic;
using System.Linq;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Decals
{
    /// <summary>
    /// Draws a decal over the head of every other living character within the drawing distance of
    /// the local player, frame by frame: its nickname, its hp, or both, as the game mode chooses.
    /// Until a mode sets a distance, decals are drawn at any distance.
    /// </summary>
    public class DecalController : IDecalController
    {
        /// <summary>
        /// World units added on the up axis to the character's Position, placing the label above
        /// its head.
        /// </summary>
        public const float HeightOverCharacter = 2f;

        private readonly ICharactersStorage _charactersStorage;
        private IBinder<EDecalLogicUnit> _binder;

        public DecalController(ICharactersStorage charactersStorage)
        {
            _charactersStorage = charactersStorage;
        }

        /// <summary>
        /// Starts false, so nothing is drawn until SetVisible(true).
        /// </summary>
        public bool Visible { get; private set; }
        public bool VisibleHp { get; private set; }
        public bool VisibleNickname { get; private set; }
        public float MaxDistanceForDraw { get; private set; } = float.MaxValue;

        public void BinderInitialize(IBinder<EDecalLogicUnit> binder)
        {
            _binder = binder;
        }

        public void CustomUpdate(float deltaTime)
        {
            var localCharacter = _charactersStorage.GetLocalCharacter();
            // When hidden or with no local character, an empty array is still sent, so the view
            // drops every label it shows.
            var decals = Visible && localCharacter != null
                ? _charactersStorage.GetCharacters()
                    .Where(character => character != localCharacter && character.Model.IsLive)
                    .Where(character => Vector3.Distance(character.Position, localCharacter.Position) <= MaxDistanceForDraw)
                    .Select(character => new KeyValuePair<Vector3, string>(character.Position + Vector3.up * HeightOverCharacter, DecalText(character)))
                    .ToArray()
                : new KeyValuePair<Vector3, string>[0];
            _binder.InvokeEvent(EDecalLogicUnit.SetDecals, decals);
        }

        private string DecalText(ICharacter character)
        {
            var nickname = VisibleNickname ? character.Nickname : "";
            var hp = VisibleHp ? character.Model.Hp.ToString() : "";
            // Trim removes the joining space when one part is empty: nickname Player1 with hp off
            // gives Player1, both on with hp 75 gives Player1 75, and both off gives an empty
            // label.
            return (nickname + " " + hp).Trim();
        }

        public void SetMaxDistanceForDraw(float decalsMaxDistanceForDraw)
        {
            MaxDistanceForDraw = decalsMaxDistanceForDraw;
        }

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        public void SetVisibleHp(bool visible)
        {
            VisibleHp = visible;
        }

        public void SetVisibleNickname(bool visible)
        {
            VisibleNickname = visible;
        }
    }
}
