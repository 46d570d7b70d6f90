/*
 * Provides the in-game offer button logic. It forwards view presses to the callback set by the
 * offer controller and sends Show or Hide to the view. A flag keeps Show from being sent again
 * while the button is marked as shown.
 */
using System;
using Engine.LBV.Interfaces;
using ShooterEngine.General.Offerwall.Common.Enums;
using ShooterEngine.General.Offerwall.Common.Interfaces;
using ShooterEngine.General.Offerwall.Storage.Data;
using UnityEngine;

namespace ShooterEngine.General.Offerwall.Common.Controllers
{
    public class OfferwallInfoControllerGame : IOfferwallInfoController, ILogic<EOfferwallInfoLogicUnit>
    {
        private Action _onButtonPress;
        private bool _isShowOfferwall;
        private IBinder<EOfferwallInfoLogicUnit> _binder;

        public void BinderInitialize(IBinder<EOfferwallInfoLogicUnit> binder)
        {
            _binder = binder;
            // BinderInitialize must run before ShowButton or HideButton, since both use _binder.
            _binder.AddListenerObject(EOfferwallInfoLogicUnit.ButtonOfferPress, ButtonOfferPress);
        }

        public void SetOnOfferwallButtonPress(Action onButtonPress)
        {
            _onButtonPress = onButtonPress;
        }

        public void SetIsShowOfferwall(bool state)
        {
            _isShowOfferwall = state;
        }

        public void ShowButton(OfferItemData offer)
        {
            // Once shown, later calls do nothing until SetIsShowOfferwall(false) clears the flag.
            // In this variant the offer is not used for any content.
            if (_isShowOfferwall == false)
            {
                _binder.InvokeEvent(EOfferwallInfoLogicUnit.Show);
                _isShowOfferwall = true;
            }
        }

        public void HideButton()
        {
            // Hiding leaves _isShowOfferwall unchanged, so the caller must reset it to allow
            // showing again.
            _binder.InvokeEvent(EOfferwallInfoLogicUnit.Hide);
        }

        private void ButtonOfferPress(object someObject)
        {
            _onButtonPress?.Invoke();
        }

        public void Dispose()
        {
            // Only the press callback is dropped; the binder is left as is.
            _onButtonPress = null;
        }
    }
}
