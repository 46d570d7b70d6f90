/*
 * Turns button clicks into StartGamePress events that carry the mode. It also turns
 * SetGameModeVisible events into button toggles. Both directions find the button through
 * ModeButton.
 */
using System.Collections.Generic;
using Engine.Extensions.WindowController.Views;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.SelectMode.Enums;
using ShooterEngine.General.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Lobby.SelectMode.Views
{
    /// <summary>The mode-selection window: a button for each mode, which starts it and which the logic shows or hides.</summary>
    public class SelectModeView : WindowView, IView<ESelectModeLogicUnit>
    {
        [SerializeField] private Button _deathmatchButton;
        [SerializeField] private Button _survivalButton;
        [SerializeField] private Button _polygonButton;

        private IBinder<ESelectModeLogicUnit> _binder;

        public void BinderInitialize(IBinder<ESelectModeLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(ESelectModeLogicUnit.SetGameModeVisible, SetGameModeVisible);
            // Each EGameMode value gets a click listener on its mapped button. In C# 5 and later
            // the foreach variable is fresh on each pass, so each lambda sends its own mode.
            foreach (EGameMode gameMode in System.Enum.GetValues(typeof(EGameMode)))
            {
                ModeButton(gameMode).onClick.AddListener(() => _binder.InvokeEvent(ESelectModeLogicUnit.StartGamePress, gameMode));
            }
        }

        private void SetGameModeVisible(object someObject)
        {
            // The payload must be a KeyValuePair<EGameMode, bool>, as SelectModeController sends;
            // any other type throws InvalidCastException on unboxing.
            var modeVisible = (KeyValuePair<EGameMode, bool>)someObject;
            // Deactivates the button's whole GameObject, so a hidden mode cannot be clicked.
            ModeButton(modeVisible.Key).gameObject.SetActive(modeVisible.Value);
        }

        /// <summary>
        /// Deathmatch and Survival have their own buttons; every other mode value falls through to
        /// the polygon button.
        /// </summary>
        private Button ModeButton(EGameMode gameMode) => gameMode switch
        {
            EGameMode.Deathmatch => _deathmatchButton,
            EGameMode.Survival => _survivalButton,
            _ => _polygonButton
        };
    }
}
