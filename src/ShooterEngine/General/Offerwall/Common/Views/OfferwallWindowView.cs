using UnityEngine;

namespace ShooterEngine.General.Offerwall.Common.Views
{
    public class OfferwallWindowView : MonoBehaviour
    {
    }
}
