using UnityEngine;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers
{
	public class BotsPolygonWayPointsGroup : MonoBehaviour
	{
	}
}
