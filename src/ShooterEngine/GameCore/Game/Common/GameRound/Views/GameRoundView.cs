/*
 * Turns match-round controller events into GameTimeView calls, showing whole seconds as minutes
 * and seconds and passing animation levels through.
 */
namespace ShooterEngine.GameCore.Game.Common.GameRound.Views
{
    using System;
    using UnityEngine;
    using UnityEngine.UI;
    using Engine.LBV.Interfaces;
    using Engine.LBV.Extensions;
    using Enums;

    public class GameRoundView : MonoBehaviour, IView<EGameRoundLogicUnit>
    {
        [SerializeField] private GameTimeView _timeView;

        private IBinder<EGameRoundLogicUnit> _binder;

        public void BinderInitialize(IBinder<EGameRoundLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EGameRoundLogicUnit.SetTimeLeft, SetTimeLeft);
            _binder.AddListenerObject(EGameRoundLogicUnit.SetAnimationLevel, SetAnimationLevel);
        }

        private void SetAnimationLevel(object level)
        {
            _timeView.SetAnimationLevel((int)level);
        }

        private void SetTimeLeft(object timeLeft)
        {
            // The no-limit duration 999999 becomes 11 days, 13 hours, 46 minutes and 39 seconds,
            // so the text reads 46:39 because days and hours are dropped.
            TimeSpan timeSpan = TimeSpan.FromSeconds((int)timeLeft);
            _timeView.SetText(timeSpan.Minutes, timeSpan.Seconds);
        }

        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
