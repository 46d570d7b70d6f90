using System;
using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Enums;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using UnityEngine;

namespace GameCore.Game.Common.InputController.Controllers
{
	/// <summary>The game input: lock states, the handlers subscribed to each button, whether a shot button is held, and the turns of the view.</summary>
	public class InputController : IInputController
	{
		private readonly Dictionary<EInputEvents, Action> _buttons = new Dictionary<EInputEvents, Action>();
		private IBinder<EInputLogicUnit> _binder;

		public bool InputLocked { get; private set; }
		public bool CursorLocked { get; private set; }
		public bool ShotButtonHeld { get; private set; }

		/// <summary>A drag that turns the view, by the finger's move in pixels; not told while input is locked.</summary>
		public event Action<Vector2> OnLook;

		public void BinderInitialize(IBinder<EInputLogicUnit> binder)
		{
			_binder = binder;
			_binder.AddListenerObject(EInputLogicUnit.ButtonPressed, button => PressButton((EInputEvents)button));
			_binder.AddListenerObject(EInputLogicUnit.ShotButtonHeld, held => ShotButtonHeld = (bool)held);
			_binder.AddListenerVector2(EInputLogicUnit.Look, delta =>
			{
				if (!InputLocked)
					OnLook?.Invoke(delta);
			});
		}

		public void SetInputLockState(bool state)
		{
			InputLocked = state;
		}

		public void SetCursorLockState(bool state)
		{
			CursorLocked = state;
		}

		public void SubscribeButtons(EInputEvents button, Action handler)
		{
			_buttons.TryGetValue(button, out var handlers);
			_buttons[button] = handlers + handler;
		}

		public void UnSubscribeButtons(EInputEvents button, Action handler)
		{
			if (_buttons.TryGetValue(button, out var handlers))
				_buttons[button] = handlers - handler;
		}

		/// <summary>Runs the handlers of a pressed button unless input is locked.</summary>
		public void PressButton(EInputEvents button)
		{
			if (!InputLocked && _buttons.TryGetValue(button, out var handlers))
				handlers?.Invoke();
		}

		public void Dispose()
		{
			_buttons.Clear();
			OnLook = null;
		}
	}
}
