/*
 * Declares creating a bot's scene object from a skin name.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
	public interface IBotViewsFactory
	{
		GameObject CreateView(string skinName);
	}
}
