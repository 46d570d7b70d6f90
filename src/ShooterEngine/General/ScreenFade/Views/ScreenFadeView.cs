/*
 * Applies the alpha values sent through the binder to a CanvasGroup cover.
 */
using ShooterEngine.General.ScreenFade.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.ScreenFade.Views
{
    /// <summary>The black cover over the screen; it blocks input while it is visible.</summary>
    public class ScreenFadeView : MonoBehaviour, IView<EScreenFadeLogicUnit>
    {
        public CanvasGroup Cover;

        private IBinder<EScreenFadeLogicUnit> _binder;

        public void BinderInitialize(IBinder<EScreenFadeLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EScreenFadeLogicUnit.SetAlpha, SetAlpha);
        }

        private void SetAlpha(object someObject)
        {
            // The payload must be a boxed float; unboxing a double or int here throws.
            float alpha = (float)someObject;
            Cover.alpha = alpha;
            // Any alpha above zero, even partway through a fade, blocks raycasts; only full
            // transparency lets input through.
            Cover.blocksRaycasts = alpha > 0f;
        }
    }
}
