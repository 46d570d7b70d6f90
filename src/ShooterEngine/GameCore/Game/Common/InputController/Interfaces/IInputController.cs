/*
 * Contract for the input logic bound to the input view. It reports look deltas through OnLook and
 * exposes whether shooting is held and whether input is locked. It sets the cursor and input locks
 * and lets callers attach or detach a handler for a given button.
 */
using Engine.LBV.Interfaces;
using System;
using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.InputController.Interfaces
{
    public interface IInputController : ILogic<EInputLogicUnit>
    {
        bool InputLocked { get; }
        bool ShotButtonHeld { get; }

        event Action<Vector2> OnLook;

        void Dispose();
        void SetCursorLockState(bool v);
        void SetInputLockState(bool v);
        void SubscribeButtons(EInputEvents airdropButton, Action jumpFromAirplaneWithButton);
        void UnSubscribeButtons(EInputEvents airdropButton, Action jumpFromAirplaneWithButton);
    }
}
