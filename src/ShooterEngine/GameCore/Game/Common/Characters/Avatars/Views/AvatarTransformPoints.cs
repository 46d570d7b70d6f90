using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views
{
    /// <summary>Finds the named points of an avatar (camera parent, weapon pivots) among its children.</summary>
    public class AvatarTransformPoints : MonoBehaviour
    {
        public Transform GetTransformByKey(string key)
        {
            return Find(transform, key);
        }

        private static Transform Find(Transform root, string key)
        {
            foreach (Transform child in root)
            {
                var found = child.gameObject.name == key ? child : Find(child, key);
                if (found != null)
                    return found;
            }

            return null;
        }
    }
}
