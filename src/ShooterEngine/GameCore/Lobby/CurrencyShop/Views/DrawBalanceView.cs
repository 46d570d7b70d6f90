/*
 * An empty MonoBehaviour that declares no members of its own.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.CurrencyShop.Views
{
    public class DrawBalanceView : MonoBehaviour
    {
    }
}
