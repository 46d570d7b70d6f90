using System;

namespace ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Components
{
    public class ShotFlashHolder
    {
        internal void ShotFlashStart()
        {
            throw new NotImplementedException();
        }
    }
}
