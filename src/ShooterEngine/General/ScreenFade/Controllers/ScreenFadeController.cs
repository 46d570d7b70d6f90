using System;
using Engine.LBV.Interfaces;
using ShooterEngine.General.ScreenFade.Enums;
using ShooterEngine.General.ScreenFade.Interfaces;

namespace ShooterEngine.General.ScreenFade.Controllers
{
    /// <summary>
    /// Covers the screen quickly, runs the callback once it is fully covered, and uncovers it again
    /// on request. The cover moves frame by frame, so the controller must get updates.
    /// </summary>
    public class ScreenFadeController : IScreenFadeController
    {
        private const float FastFadeDuration = 0.25f;

        private IBinder<EScreenFadeLogicUnit> _binder;
        private float _alpha;
        private float _targetAlpha;
        private Action _onComplete;

        public void BinderInitialize(IBinder<EScreenFadeLogicUnit> binder)
        {
            _binder = binder;
        }

        /// <summary>An instant fade covers the screen at once; otherwise the callback waits for the cover.</summary>
        public void BeginFastFade(Action onFaded, bool instant)
        {
            _targetAlpha = 1f;
            _onComplete = onFaded;
            if (instant)
                SetAlpha(1f);
        }

        public void FinishFastFade(Action onCleared)
        {
            _targetAlpha = 0f;
            _onComplete = onCleared;
        }

        public void CustomUpdate(float deltaTime)
        {
            if (_alpha != _targetAlpha)
            {
                float step = deltaTime / FastFadeDuration;
                SetAlpha(_targetAlpha > _alpha ? Math.Min(_targetAlpha, _alpha + step) : Math.Max(_targetAlpha, _alpha - step));
            }

            if (_alpha == _targetAlpha && _onComplete != null)
            {
                var onComplete = _onComplete;
                _onComplete = null;
                onComplete();
            }
        }

        private void SetAlpha(float alpha)
        {
            _alpha = alpha;
            _binder.InvokeEvent(EScreenFadeLogicUnit.SetAlpha, alpha);
        }
    }
}
