/*
 * An empty MonoBehaviour: it declares no fields and no methods.
 */
using UnityEngine;

namespace Engine.Entities.SceneLoadProgressBar.Views
{
    public class SceneLoadProgressBarView : MonoBehaviour
    {
    }
}
