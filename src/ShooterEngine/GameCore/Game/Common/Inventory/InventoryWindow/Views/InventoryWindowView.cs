/*
 * Turns binder messages into UI changes: SetItems writes the text, and Show and Hide toggle the
 * window object. A click on the close button sends CloseButtonPressed back through the same
 * binder, where the controller handles it. The view frees the binder when it is destroyed.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Views
{
    /// <summary>The inventory window: what the player carries, a line an item, and its close button.</summary>
    public class InventoryWindowView : MonoBehaviour, IView<EInventoryWindowLogicUnit>
    {
        [SerializeField] private GameObject _window;
        [SerializeField] private Text _itemsText;
        [SerializeField] private Button _closeButton;

        private IBinder<EInventoryWindowLogicUnit> _binder;

        public void BinderInitialize(IBinder<EInventoryWindowLogicUnit> binder)
        {
            _binder = binder;
            // The payload is cast to string; the controller sends the output of string.Join here.
            _binder.AddListenerObject(EInventoryWindowLogicUnit.SetItems, items => _itemsText.text = (string)items);
            _binder.AddListenerObject(EInventoryWindowLogicUnit.Show, o => _window.SetActive(true));
            _binder.AddListenerObject(EInventoryWindowLogicUnit.Hide, o => _window.SetActive(false));
            // One listener is added for each BinderInitialize call, so calling that method twice
            // would send two presses for each click.
            _closeButton.onClick.AddListener(() => _binder.InvokeEvent(EInventoryWindowLogicUnit.CloseButtonPressed));
        }

        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
