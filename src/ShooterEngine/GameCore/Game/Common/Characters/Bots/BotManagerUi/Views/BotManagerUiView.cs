/*
 * Bridges the debug panel's widgets and the binder: SetVisible messages toggle the panel, and the
 * two buttons raise press events with no payload.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Views
{
    /// <summary>The bot debug panel with its add-bot and remove-all-bots buttons.</summary>
    public class BotManagerUiView : MonoBehaviour, IView<EBotManagerUiLogicUnit>
    {
        [SerializeField] private GameObject _panel;
        [SerializeField] private Button _addBotButton;
        [SerializeField] private Button _removeAllBotsButton;

        private IBinder<EBotManagerUiLogicUnit> _binder;

        public void BinderInitialize(IBinder<EBotManagerUiLogicUnit> binder)
        {
            _binder = binder;
            // The SetVisible payload must be a bool, as BotManagerUiController sends it from
            // config.
            _binder.AddListenerObject(EBotManagerUiLogicUnit.SetVisible, visible => _panel.SetActive((bool)visible));
            _addBotButton.onClick.AddListener(() => _binder.InvokeEvent(EBotManagerUiLogicUnit.AddBotButtonPressed));
            _removeAllBotsButton.onClick.AddListener(() => _binder.InvokeEvent(EBotManagerUiLogicUnit.RemoveAllBotsButtonPressed));
        }

        public void OnDestroy()
        {
            // Does nothing if the view is destroyed before BinderInitialize.
            _binder?.Dispose();
        }
    }
}
