/*
 * Exposes the loading scene's progress bar view and message box, assigned in the inspector. The
 * Restart scene, which loads the next match, holds it.
 */
using Engine.Entities.SceneLoadProgressBar.Views;
using ShooterEngine.General.MessageBox.Views;
using UnityEngine;

namespace Infrastructures.MonoBehaviorStorages
{
	public class LoadingMonoBehaviorStorage : MonoBehaviour
	{
		public SceneLoadProgressBarView ProgressBarControllerView;
		public MessageBoxControllerView MessageBoxControllerView;
	}
}
