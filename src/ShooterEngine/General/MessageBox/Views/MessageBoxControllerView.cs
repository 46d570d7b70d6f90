/*
 * Binds a message box UI to binder events. Logic pushes either plain message data or request data
 * (with action button text), sets whether the action button is visible, and shows or hides the
 * box. Each of the three buttons reports its press through the binder and then hides the box
 * locally.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.General.MessageBox.Data;
using ShooterEngine.General.MessageBox.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.General.MessageBox.Views
{
    public class MessageBoxControllerView : MonoBehaviour, IView<EMessageBoxLogicUnit>
    {
        [SerializeField] private GameObject _messageBox;
        [SerializeField] private Button _actionButton;
        [SerializeField] private Button _cancelButton;
        [SerializeField] private Button _closeButton;
        [SerializeField] private Text _captionText;
        [SerializeField] private Text _messageText;
        [SerializeField] private Text _cancelButtonText;
        [SerializeField] private Text _actionButtonText;

        private IBinder<EMessageBoxLogicUnit> _binder;

        public void BinderInitialize(IBinder<EMessageBoxLogicUnit> binder)
        {
            _binder = binder;
            _binder.AddListenerObject(EMessageBoxLogicUnit.SetMessageData, SetMessageData);
            _binder.AddListenerObject(EMessageBoxLogicUnit.SetRequestMessageData, SetRequestMessageData);
            _binder.AddListenerObject(EMessageBoxLogicUnit.SetActionButtonState, SetActionButtonState);
            _binder.AddListenerObject(EMessageBoxLogicUnit.Show, Show);
            _binder.AddListenerObject(EMessageBoxLogicUnit.Hide, Hide);

            // The event is raised before Hide, so listeners run while the box is still active.
            _actionButton.onClick.AddListener(() =>
            {
                _binder.InvokeEvent(EMessageBoxLogicUnit.ActionButtonPressed);
                Hide(null);
            });

            _cancelButton.onClick.AddListener(() =>
            {
                _binder.InvokeEvent(EMessageBoxLogicUnit.CancelButtonPressed);
                Hide(null);
            });

            // The close button reports the same event as cancel, so logic cannot tell the two
            // apart.
            _closeButton.onClick.AddListener(() =>
            {
                _binder.InvokeEvent(EMessageBoxLogicUnit.CancelButtonPressed);
                Hide(null);
            });
        }

        private void SetMessageData(object someObject)
        {
            // A direct cast, so a payload of another type throws InvalidCastException instead of
            // producing nulls. The action button text is not touched here.
            var info = (MessageBoxInfo) someObject;
            _captionText.text = info.Caption;
            _messageText.text = info.Message;
            _cancelButtonText.text = info.CancelButtonText;
        }

        private void SetRequestMessageData(object someObject)
        {
            var info = (MessageBoxRequestInfo) someObject;
            _captionText.text = info.Caption;
            _messageText.text = info.Message;
            _cancelButtonText.text = info.CancelButtonText;
            _actionButtonText.text = info.ActionButtonText;
        }

        private void SetActionButtonState(object isVisible)
        {
            // The payload is unboxed as bool, so a null or non-bool payload throws.
            _actionButton.gameObject.SetActive((bool) isVisible);
        }

        private void Show(object someObject)
        {
            _messageBox.SetActive(true);
            // Moving the box to the last sibling makes it draw above the other children of the
            // same parent.
            _messageBox.transform.SetAsLastSibling();
        }

        private void Hide(object someObject)
        {
            _messageBox.SetActive(false);
        }

        public void OnDestroy()
        {
            // The binder may be null if BinderInitialize never ran.
            _binder?.Dispose();
        }
    }
}
