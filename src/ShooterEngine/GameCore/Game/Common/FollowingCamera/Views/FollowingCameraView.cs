using UnityEngine;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.FollowingCamera.Views
{
	public class FollowingCameraView : MonoBehaviour
	{
	}
}
