/*
 * Loads currency icons from Resources using a path built from the currency enum's name. Each
 * loaded sprite is kept in a per-path cache, so repeat requests skip Resources.Load.
 */
using General.Enums;
using UnityEngine;
using System.Collections.Generic;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Interfaces;
using ShooterEngine.General.Enums;

namespace ShooterEngine.GameCore.Lobby.IconsDataProvider.Controllers
{
	public class IconsDataProvider : IIconsDataProvider
	{
		private const string PathForCurrency = "CurrencyIcons/";
		private const string SufixBigCurrency = "Big";

		private Dictionary<string, Sprite> _cacheSprite;

		public IconsDataProvider()
		{
			_cacheSprite = new Dictionary<string, Sprite>();
		}

		public Sprite GetCurrencyBigSprite(ECurrencyType currencyType)
		{
			// For a currency whose enum name is N, this builds CurrencyIcons/NBig, the large
			// variant of CurrencyIcons/N.
			var path = PathForCurrency + currencyType + SufixBigCurrency;
			return GetSpriteInternal(path);
		}

		public Sprite GetCurrencySprite(ECurrencyType currencyType)
		{
			var path = PathForCurrency + currencyType;
			return GetSpriteInternal(path);
		}

		private Sprite GetSpriteInternal(string path)
		{
			// A null result from Resources.Load is cached as well, so a missing icon is looked up
			// only once.
			if (!_cacheSprite.ContainsKey(path))
			{
				_cacheSprite.Add(path, Resources.Load<Sprite>(path));
			}

			return _cacheSprite[path];
		}
	}
}
