using UnityEngine;

namespace ShooterEngine.General.UiUtility
{
    public interface IUiUtility
    {
        object GetScreenCoordinates(RectTransform areaForRotationAndJump);
    }
}
