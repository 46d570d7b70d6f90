/*
 * Unity view for the game scene logic. Once it is bound, a click on the exit button raises
 * ExitButtonPress through the binder with a null payload, and destroying the object disposes the
 * binder.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.GameSceneLogic.Views {
    public class GameSceneLogicView : MonoBehaviour, IView<EGameSceneLogicUnit> {

        [SerializeField]
        private Button _exitButton;

        private IBinder<EGameSceneLogicUnit> _binder;

        public void BinderInitialize(IBinder<EGameSceneLogicUnit> binder) {
            _binder = binder;
            // BinderInitialize has to run before any click, because the click handler uses _binder
            // without a null check.
            _exitButton.onClick.AddListener(OnExitButtonPresss);
        }

        public void OnDestroy() {
            _binder?.Dispose();
        }

        private void OnExitButtonPresss() {
            _binder.InvokeEvent(EGameSceneLogicUnit.ExitButtonPress, null);
        }
    }
}
