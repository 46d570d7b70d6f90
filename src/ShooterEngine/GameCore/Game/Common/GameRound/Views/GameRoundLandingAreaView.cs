/*
 * Turns landing-area controller events into calls on GameTimeView: whole seconds become minutes
 * and seconds, and animation levels pass straight through.
 */
namespace ShooterEngine.GameCore.Game.Common.GameRound.Views
{
    using System;
    using UnityEngine;
    using UnityEngine.UI;
    using Engine.LBV.Interfaces;
    using Engine.LBV.Extensions;
    using Enums;

    public class GameRoundLandingAreaView : MonoBehaviour, IView<EGameRoundLandingAreaLogicUnit>
    {
        [SerializeField] private GameTimeView _timeView;
        
        private IBinder<EGameRoundLandingAreaLogicUnit> _binder;

        public void BinderInitialize(IBinder<EGameRoundLandingAreaLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EGameRoundLandingAreaLogicUnit.SetTimeLeft, SetTimeLeft);
            _binder.AddListenerObject(EGameRoundLandingAreaLogicUnit.SetAnimationLevel, SetAnimationLevel);
        }

        private void SetAnimationLevel(object level)
        {
            _timeView.SetAnimationLevel((int)level);
        }

        private void SetTimeLeft(object timeLeft)
        {
            // Example: 125 becomes 2:05. TimeSpan.Minutes drops whole hours, so 3600 seconds or
            // more show only the minutes within the hour.
            TimeSpan timeSpan = TimeSpan.FromSeconds((int)timeLeft);
            _timeView.SetText(timeSpan.Minutes, timeSpan.Seconds);
        }

        public void OnDestroy()
        {
            // Disposes the binder when the view object is destroyed.
            _binder?.Dispose();
        }
    }
}
