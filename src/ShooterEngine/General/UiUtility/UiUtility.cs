using UnityEngine;

namespace ShooterEngine.General.UiUtility
{
    public class UiUtility : IUiUtility
    {
        public object GetScreenCoordinates(RectTransform areaForRotationAndJump)
        {
            throw new System.NotImplementedException();
        }
    }
}
