using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.Shop.Bank.Views
{
    public class ShopBankView : MonoBehaviour
    {
    }
}
