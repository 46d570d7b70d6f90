/*
 * Scene side of the take-backpack window; it only stores the binder it receives and registers no
 * listeners on it.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Views
{
    public class TakeBackpackWindowView : MonoBehaviour, IView<ETakeBackpackWindowLogicUnit>
    {
        private IBinder<ETakeBackpackWindowLogicUnit> _binder;

        public void BinderInitialize(IBinder<ETakeBackpackWindowLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
