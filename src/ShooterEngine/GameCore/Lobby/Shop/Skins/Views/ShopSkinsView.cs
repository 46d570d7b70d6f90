using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.Shop.Skins.Views
{
    public class ShopSkinsView : MonoBehaviour
    {
    }
}
