using System.Collections.Generic;
using Engine.Extensions.WindowController.Interfaces;

namespace Engine.Extensions.WindowController.Controllers
{
	public class WindowControllerGame<T> : IWindowController<T>
	{
		private readonly Dictionary<T, object> _windows = new Dictionary<T, object>();

		public T OpenedWindow { get; private set; }

		public void AddWindow(T windowType, object window)
		{
			_windows[windowType] = window;
		}

		public void Open(T windowType)
		{
			OpenedWindow = windowType;
		}
	}
}
