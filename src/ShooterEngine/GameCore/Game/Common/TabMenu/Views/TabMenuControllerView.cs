/*
 * Connects the Unity button and menu object to the tab menu logic. A click is sent up as
 * TabButtonPressed, and each SetOpened event shows or hides the menu object.
 */
using ShooterEngine.GameCore.Game.Common.TabMenu.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.TabMenu.Views
{
    /// <summary>The tab menu: the tab button and the menu it opens.</summary>
    public class TabMenuControllerView : MonoBehaviour, IView<ETabMenuLogicUnit>
    {
        [SerializeField] private Button _tabButton;
        [SerializeField] private GameObject _menu;

        private IBinder<ETabMenuLogicUnit> _binder;

        public void BinderInitialize(IBinder<ETabMenuLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(ETabMenuLogicUnit.SetOpened, opened => _menu.SetActive((bool)opened));
            _tabButton.onClick.AddListener(() => _binder.InvokeEvent(ETabMenuLogicUnit.TabButtonPressed));
        }

        public void OnDestroy()
        {
            // The null check covers destruction before binding, when _binder was never set.
            _binder?.Dispose();
        }
    }
}
