/*
 * Unity view of the award pop-up, linked to its controller through a binder. It listens for Show
 * and Close events and turns button clicks into ButtonSelectPress and ButtonClosePress events.
 * Showing toggles the CanvasGroup instead of the GameObject, so the window stays active and can
 * run its resize coroutine. Each Show switches between the skin and currency panels, fills in the
 * texts and hides an empty caption. One frame later it sizes the window around its content.
 */
using System.Collections;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Data;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Lobby.ItemAwardWindow.Views
{
    public class ItemAwardWindowView : MonoBehaviour, IView<EItemAwardWindowLogicUnity>
    {
        [SerializeField] private Text _textTitle;
        [SerializeField] private Text _textButton;
        [SerializeField] private Text _textCaption;

        [SerializeField] private Image _imageSkin;
        [SerializeField] private Image _imageCurrency;

        [SerializeField] private Button _buttonSelect;
        [SerializeField] private Button _buttonClose;

        [SerializeField] private GameObject _gameObjectSkin;
        [SerializeField] private GameObject _gameObjectCurrency;

        [SerializeField] private CanvasGroup _canvasGroup;
        [SerializeField] private RectTransform _rectWindow;
        [SerializeField] private RectTransform _rectContent;

        /// <summary>
        /// Extra width and height added around the content rect when the window is resized.
        /// </summary>
        private const float Margin = 40f;
        private IBinder<EItemAwardWindowLogicUnity> _binder;

        public void BinderInitialize(IBinder<EItemAwardWindowLogicUnity> binder)
        {
            _binder = binder;

            _binder.AddListenerObject(EItemAwardWindowLogicUnity.Show, Show);
            _binder.AddListenerObject(EItemAwardWindowLogicUnity.Close, Close);

            _buttonSelect.onClick.AddListener(() =>
                _binder.InvokeEvent(EItemAwardWindowLogicUnity.ButtonSelectPress, null));
            _buttonClose.onClick.AddListener(() =>
                _binder.InvokeEvent(EItemAwardWindowLogicUnity.ButtonClosePress, null));
        }

        private void Show(object someObject)
        {
            // Full alpha plus blocksRaycasts makes the window visible and clickable. Close
            // reverses both, so a hidden window does not catch input.
            _canvasGroup.alpha = 1f;
            _canvasGroup.blocksRaycasts = true;

            // The payload must be an ItemAwardWindowData. Any other object becomes null through
            // the as cast and fails when ContentType is read.
            SetWindowData(someObject as ItemAwardWindowData);
        }

        private void Close(object someObject)
        {
            _canvasGroup.alpha = 0f;
            _canvasGroup.blocksRaycasts = false;
        }

        private void SetWindowData(ItemAwardWindowData data)
        {
            // A content type other than Currency or Skin leaves both panels as the previous Show
            // set them.
            switch (data.ContentType)
            {
                case EItemAwardContentType.Currency:
                    SetWindowCurrency(data);
                    break;
                case EItemAwardContentType.Skin:
                    SetWindowSkin(data);
                    break;
            }

            _textTitle.text = data.Title;
            _textButton.text = data.ButtonText;

            SetCaption(data.Caption);

            AlignWindow();
        }

        private void SetWindowSkin(ItemAwardWindowData data)
        {
            _gameObjectSkin.SetActive(true);
            _gameObjectCurrency.SetActive(false);

            _imageSkin.sprite = data.Sprite;
        }

        private void SetWindowCurrency(ItemAwardWindowData data)
        {
            _gameObjectSkin.SetActive(false);
            _gameObjectCurrency.SetActive(true);

            _imageCurrency.sprite = data.Sprite;
        }

        private void SetCaption(string caption)
        {
            if (!string.IsNullOrEmpty(caption))
            {
                _textCaption.text = caption;
                _textCaption.gameObject.SetActive(true);
            }
            else
            {
                _textCaption.gameObject.SetActive(false);
            }
        }

        private void AlignWindow()
        {
            StartCoroutine(AlignWindowInternal());
        }

        private IEnumerator AlignWindowInternal()
        {
            // Waiting one frame lets Unity's layout update the content rect after the new texts
            // and panels are applied. For a 300 by 200 content rect, the window becomes 340 by
            // 240.
            yield return null;
            var rect = _rectContent.rect;
            _rectWindow.sizeDelta = new Vector2(rect.width + Margin, rect.height + Margin);
        }

        /// <summary>
        /// Disposing the binder here ties its lifetime to this view object.
        /// </summary>
        public void OnDestroy()
        {
            _binder?.Dispose();
        }
    }
}
