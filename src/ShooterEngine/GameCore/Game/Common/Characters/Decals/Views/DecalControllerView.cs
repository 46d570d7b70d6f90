using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Decals.Views
{
    public class DecalControllerView : MonoBehaviour
    {
    }
}
