/*
 * Shows a red overlay image when the bound hit event fires and fades it out over about half a
 * second in Update.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Enums;
using UnityEngine;
using UnityEngine.UI;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Views
{
	public class HittingScreenControllerView : MonoBehaviour, IView<EHittingScreenDrawableLogicUnit>
	{
		[SerializeField] private Image _hittingScreenImage;

		private const float ScreenFadeTime = 0.5f;
		private const float ScreenFadeSpeed = 5.0f;
		
		private Color32 _startColor;
		private Color32 _finishColor;
		
		private float _timer;
		
		private bool _inProcess;

		private IBinder<EHittingScreenDrawableLogicUnit> _binder;

		private void Awake()
		{
			// Both colors are red. The start color has alpha 10 of 255, and the finish color is
			// fully transparent.
			_startColor = new Color32(255, 0, 0, 10);
			_finishColor = new Color32(255, 0, 0, 0);
		}

		public void BinderInitialize(IBinder<EHittingScreenDrawableLogicUnit> binder)
		{
			_binder = binder;
			_binder.AddListenerObject(EHittingScreenDrawableLogicUnit.DrawHittingScreenImage, DrawHittingScreenImage);
		}

		/// <summary>
		/// A hit during a fade resets the alpha to 1 but not _timer, so the fade still ends 0.5 s
		/// after the first hit.
		/// </summary>
		private void DrawHittingScreenImage(object someObject)
		{
			_hittingScreenImage.color = _startColor;
			_hittingScreenImage.canvasRenderer.SetAlpha(1.0f);
			
			_inProcess = true;
		}

		private void Update()
		{
			if (_inProcess)
			{
				_timer += Time.deltaTime;

				var alpha = _hittingScreenImage.canvasRenderer.GetAlpha();

				// Each frame, alpha moves toward 0 by deltaTime*5 of the remaining gap. At 60 fps
				// that is about 8% per frame, which leaves about 0.07 after 30 frames, when the
				// timer reaches 0.5 s and the finish color hides the image.
				alpha = Mathf.Lerp(alpha, 0, Time.deltaTime * ScreenFadeSpeed);
				_hittingScreenImage.canvasRenderer.SetAlpha(alpha);

				if (_timer >= ScreenFadeTime)
				{
					_hittingScreenImage.color = _finishColor;
					
					_inProcess = false;
					_timer = 0;
				}
			}
		}

		public void OnDestroy()
		{
			_binder?.Dispose();
		}
	}
}
