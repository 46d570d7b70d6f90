using Engine.Extensions.WindowController.Enums;
using Engine.LBV.Interfaces;
using UnityEngine;
using UnityEngine.UI;

namespace Engine.Extensions.WindowController.Views
{
	/// <summary>A window's view: its window object shows and hides, and its back button reports a press.</summary>
	public class WindowView : MonoBehaviour, IView<EWindowLogicUnit>
	{
		[SerializeField] private GameObject _window;
		[SerializeField] private Button _backButton;

		private IBinder<EWindowLogicUnit> _binder;

		public void BinderInitialize(IBinder<EWindowLogicUnit> binder)
		{
			_binder = binder;
			_binder.AddListenerObject(EWindowLogicUnit.Show, someObject => _window.SetActive(true));
			_binder.AddListenerObject(EWindowLogicUnit.Close, someObject => _window.SetActive(false));
			_backButton.onClick.AddListener(() => _binder.InvokeEvent(EWindowLogicUnit.BackPress));
			// Closed until its state opens.
			_window.SetActive(false);
		}
	}
}
