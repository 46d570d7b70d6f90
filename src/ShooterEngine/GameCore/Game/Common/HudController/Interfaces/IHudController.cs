/*
 * Contract for the HUD logic. It shows or hides all elements, switches the HUD root on or off, and
 * sets one element's state or anchors. It also sets the weapon buttons' state, and Initialize
 * prepares it.
 */
using Engine.LBV.Interfaces;
using UnityEngine;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;

namespace ShooterEngine.GameCore.Game.Common.HudController.Interfaces
{
    public interface IHudController : ILogic<EHudControllerLogicUnit>
    {
        void ActivateHudRoot();
        void DeactivateHudRoot();
        void HideAllElements();
        void Initialize();
        void SetElementAnchors(EHudControllerElement elementName, Vector2 anchorMin, Vector2 anchorMax);
        void SetElementState(EHudControllerElement elementName, bool state);
        void SetWeaponButtonsState(bool state);
        void ShowAllElements();
    }
}
