using Unity;
using UnityEngine;

namespace Infrastructures.MonoBehaviorStorages
{
	public class LoginMonoBehaviorStorage : MonoBehaviour
	{
		public FPSDisplay FpsDisplay;
	}
}
