using System.Collections.Generic;
using Engine.Extensions.WindowController.Interfaces;

namespace Engine.Extensions.WindowController.Controllers
{
	public class WindowControllerGame<T> : IWindowController<T>
	{
		private readonly Dictionary<T, object> _windows = new Dictionary<T, object>();
		private bool _isAnyOpened;

		public T OpenedWindow { get; private set; }

		public void AddWindow(T windowType, object window)
		{
			_windows[windowType] = window;
		}

		/// <summary>Closes the window that is open, then shows the one of the new type; a type with no window just closes it.</summary>
		public void Open(T windowType)
		{
			if (_isAnyOpened && _windows.TryGetValue(OpenedWindow, out var opened))
			{
				(opened as IWindow)?.Close();
			}

			OpenedWindow = windowType;
			_isAnyOpened = true;

			if (_windows.TryGetValue(windowType, out var window))
			{
				(window as IWindow)?.Show();
			}
		}
	}
}
