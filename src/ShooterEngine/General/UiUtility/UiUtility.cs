using UnityEngine;

namespace ShooterEngine.General.UiUtility
{
    public class UiUtility : IUiUtility
    {
        /// <summary>The screen rectangle that the element covers, from its bottom-left and top-right world corners.</summary>
        public Rect GetScreenCoordinates(RectTransform uiElement)
        {
            var worldCorners = new Vector3[4];
            uiElement.GetWorldCorners(worldCorners);
            return new Rect(worldCorners[0].x, worldCorners[0].y,
                worldCorners[2].x - worldCorners[0].x, worldCorners[2].y - worldCorners[0].y);
        }
    }
}
