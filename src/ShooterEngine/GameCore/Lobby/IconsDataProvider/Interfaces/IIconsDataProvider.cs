/*
 * Contract that supplies a currency's sprite, in a big size and a regular size.
 */
using ShooterEngine.General.Enums;
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.IconsDataProvider.Interfaces
{
    public interface IIconsDataProvider
    {
        Sprite GetCurrencyBigSprite(ECurrencyType currencyType);
        Sprite GetCurrencySprite(ECurrencyType currencyType);
    }
}
