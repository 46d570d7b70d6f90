/*
 * Shows the aid kit count on a UI text; a SetCount message from the binder writes its value, and
 * the view frees the binder when destroyed.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Views
{
    /// <summary>How many aid kits the player carries.</summary>
    public class AidKitsView : MonoBehaviour, IView<EAidKitsLogicUnit>
    {
        [SerializeField] private Text _countText;

        private IBinder<EAidKitsLogicUnit> _binder;

        public void BinderInitialize(IBinder<EAidKitsLogicUnit> binder)
        {
            _binder = binder;
            // The count arrives as an object, so ToString prints whatever number type was sent.
            _binder.AddListenerObject(EAidKitsLogicUnit.SetCount, count => _countText.text = count.ToString());
        }

        public void OnDestroy()
        {
            // OnDestroy can run before BinderInitialize, so the binder may still be null.
            _binder?.Dispose();
        }
    }
}
