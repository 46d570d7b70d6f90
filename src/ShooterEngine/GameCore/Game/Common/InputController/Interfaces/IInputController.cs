using Engine.LBV.Interfaces;
using System;
using ShooterEngine.GameCore.Game.Common.InputController.Enums;

namespace ShooterEngine.GameCore.Game.Common.InputController.Interfaces
{
    public interface IInputController : ILogic<EInputLogicUnit>
    {
        void Dispose();
        void SetCursorLockState(bool v);
        void SetInputLockState(bool v);
        void SubscribeButtons(EInputEvents airdropButton, Action jumpFromAirplaneWithButton);
        void UnSubscribeButtons(EInputEvents airdropButton, Action jumpFromAirplaneWithButton);
    }
}
