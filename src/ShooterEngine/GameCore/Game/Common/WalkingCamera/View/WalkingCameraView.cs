using UnityEngine;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.View
{
	public class WalkingCameraView : MonoBehaviour
	{
	}
}
