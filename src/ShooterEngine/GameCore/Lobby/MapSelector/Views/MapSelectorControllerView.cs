/*
 * An empty MonoBehaviour that declares no members of its own.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Lobby.MapSelector.Views
{
    public class MapSelectorControllerView : MonoBehaviour
    {
    }
}
