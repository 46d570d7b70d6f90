/*
 * The airplane flight as its users see it: jump area entry and exit, its camera, the jump point,
 * and teardown.
 */
using System;

namespace ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces
{
    public interface IAirplaneController
    {
        Action<bool> OnJumpArea { get; set; }
        IAirplaneCameraController AirplaneCameraController { get; set; }

        void Dispose();
        SpawnPointInfo GetJumpPoint();
    }
}
