using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
	/// <summary>Creates a bot's view from the skin prefab in Resources; bots are played on this client only, so the view is not networked.</summary>
	public class BotViewsFactory : IBotViewsFactory
	{
		public GameObject CreateView(string skinName)
		{
			var prefab = Resources.Load<GameObject>(skinName);
			if (prefab == null)
				throw new System.Exception($"Error. Bot skin {skinName} not found in resources.");

			var view = Object.Instantiate(prefab);
			view.SetActive(true);
			return view;
		}
	}
}
