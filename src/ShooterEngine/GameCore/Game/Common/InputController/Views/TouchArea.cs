using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace ShooterEngine.GameCore.Game.Common.InputController.Views
{
    /// <summary>A part of the screen that reports a finger held on it and the finger's moves while it drags.</summary>
    public class TouchArea : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler
    {
        public event Action<bool> OnHold;
        public event Action<Vector2> OnDragDelta;

        public void OnPointerDown(PointerEventData eventData) => OnHold?.Invoke(true);

        public void OnPointerUp(PointerEventData eventData) => OnHold?.Invoke(false);

        public void OnDrag(PointerEventData eventData) => OnDragDelta?.Invoke(eventData.delta);
    }
}
