/*
 * Holds one shot: its bullet, and where, which way and when it was fired, matching
 * IBullet.InitializationView.
 */
using ShooterEngine.GameCore.Game.Common.Inventory.Bullets.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Data
{
    public class NetworkShotData
    {
        public IBullet Bullet { get; set; }
        public Vector3 Position { get; set; }
        public Vector3 Direction { get; set; }
        public double ShotTime { get; set; }
    }
}
