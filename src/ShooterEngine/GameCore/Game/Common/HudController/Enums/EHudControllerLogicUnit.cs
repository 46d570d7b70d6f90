/*
 * Events from the HUD logic to its view: show or hide all elements, switch the root on or off, set
 * one element's state, anchors or position, and set up the view.
 */
namespace ShooterEngine.GameCore.Game.Common.HudController.Enums
{
    public enum EHudControllerLogicUnit
    {
        ShowAllElements,
        HideAllElements,
        ActivateHudRoot,
        DeactivateHudRoot,
        SetElementState,
        SetElementAnchors,
        SetElementAnchoredPosition,
        InitializeView
    }
}
