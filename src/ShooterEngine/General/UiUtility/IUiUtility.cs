/*
 * Contract for finding the screen rectangle a UI element covers.
 */
using UnityEngine;

namespace ShooterEngine.General.UiUtility
{
    public interface IUiUtility
    {
        Rect GetScreenCoordinates(RectTransform uiElement);
    }
}
