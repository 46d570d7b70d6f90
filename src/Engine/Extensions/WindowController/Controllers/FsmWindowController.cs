using Engine.Extensions.WindowController.Enums;
using Engine.Extensions.WindowController.Interfaces;
using Engine.Extensions.WindowFSM.Interfaces;
using Engine.LBV.Interfaces;

namespace Engine.Extensions.WindowController.Controllers
{
	/// <summary>A window of a window state machine: its view shows when its state opens and hides otherwise; back opens the state it leads back to, an open press the state it names.</summary>
	public class FsmWindowController<T> : ILogic<EWindowLogicUnit>, IWindow
	{
		protected readonly IWindowFSM<T> WindowFsm;
		private IBinder<EWindowLogicUnit> _binder;

		public FsmWindowController(IWindowFSM<T> windowFsm, T backState)
		{
			WindowFsm = windowFsm;
			BackState = backState;
		}

		protected T BackState { get; set; }

		public void BinderInitialize(IBinder<EWindowLogicUnit> binder)
		{
			_binder = binder;
			_binder.AddListenerObject(EWindowLogicUnit.BackPress, someObject => WindowFsm.Advance(BackState));
			_binder.AddListenerObject(EWindowLogicUnit.OpenPress, state => WindowFsm.Advance((T)state));
		}

		public void Show()
		{
			_binder.InvokeEvent(EWindowLogicUnit.Show);
		}

		public void Close()
		{
			_binder.InvokeEvent(EWindowLogicUnit.Close);
		}
	}
}
