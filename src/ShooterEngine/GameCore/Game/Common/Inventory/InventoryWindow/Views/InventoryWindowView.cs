using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Views
{
    public class InventoryWindowView : MonoBehaviour, IView<EInventoryWindowLogicUnit>
    {
        private IBinder<EInventoryWindowLogicUnit> _binder;

        public void BinderInitialize(IBinder<EInventoryWindowLogicUnit> binder)
        {
            _binder = binder;
        }

    }
}
