/*
 * Exposes the loading scene's progress bar view, assigned in the inspector.
 */
using Engine.Entities.SceneLoadProgressBar.Views;
using UnityEngine;

namespace Infrastructures.MonoBehaviorStorages
{
	public class LoadingMonoBehaviorStorage : MonoBehaviour
	{
		public SceneLoadProgressBarView ProgressBarControllerView;
	}
}
