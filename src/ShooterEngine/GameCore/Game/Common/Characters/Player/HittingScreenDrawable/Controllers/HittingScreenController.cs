/*
 * Relays a hit request to its bound view by raising DrawHittingScreenImage through the binder with
 * no payload.
 */
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Controllers
{
	public class HittingScreenController : IHittingScreenDrawable, ILogic<EHittingScreenDrawableLogicUnit>
	{
		private IBinder<EHittingScreenDrawableLogicUnit> _binder;

		public void BinderInitialize(IBinder<EHittingScreenDrawableLogicUnit> binder)
		{
			_binder = binder;
		}

		/// <summary>
		/// BinderInitialize must run first; until then _binder is null and Hit throws.
		/// </summary>
		public void Hit()
		{
			_binder.InvokeEvent(EHittingScreenDrawableLogicUnit.DrawHittingScreenImage, null);
		}
	}
}
