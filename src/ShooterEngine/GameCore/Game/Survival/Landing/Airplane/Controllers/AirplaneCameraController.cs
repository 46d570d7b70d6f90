using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Controllers
{
    /// <summary>Keeps the main camera behind and above the airplane for as long as it is following it.</summary>
    public class AirplaneCameraController : IAirplaneCameraController
    {
        public static readonly Vector3 Offset = new Vector3(0f, 10f, -30f);

        public bool LateUpdateState { get; private set; } = true;

        public void SetLateUpdateState(bool state)
        {
            LateUpdateState = state;
        }

        public void Follow(Vector3 airplanePosition)
        {
            if (!LateUpdateState)
                return;

            var camera = Camera.main.transform;
            camera.SetParent(null);
            camera.position = airplanePosition + Offset;
            camera.LookAt(airplanePosition);
        }
    }
}
