using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.SpawnPoints.Views
{
    public class SpawnPointProviderDropItemView : MonoBehaviour
    {
    }
}
