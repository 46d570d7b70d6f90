using UnityEngine;

namespace Unity
{
    /// <summary>The frame-rate counter shown in debug builds; SetState turns it on or off.</summary>
    public class FPSDisplay : MonoBehaviour
    {
        internal void SetState(bool state)
        {
            gameObject.SetActive(state);
        }
    }
}
