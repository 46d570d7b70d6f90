using UnityEngine;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.CameraShaker.Views
{
	public class CameraShakerView : MonoBehaviour
	{
	}
}
