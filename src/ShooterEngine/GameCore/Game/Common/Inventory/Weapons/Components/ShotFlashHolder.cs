using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Components
{
    /// <summary>The muzzle flash of a weapon model: shown for a moment on each shot.</summary>
    public class ShotFlashHolder : MonoBehaviour
    {
        public GameObject Flash;
        public float FlashDuration = 0.05f;

        private float _timeLeft;

        internal void ShotFlashStart()
        {
            _timeLeft = FlashDuration;
            Flash.SetActive(true);
        }

        private void Update()
        {
            if (_timeLeft <= 0f)
                return;

            _timeLeft -= Time.deltaTime;
            if (_timeLeft <= 0f)
                Flash.SetActive(false);
        }
    }
}
