using UnityEngine;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Views
{
    public class SpawnPointProviderPolygonView : MonoBehaviour
    {
    }
}
