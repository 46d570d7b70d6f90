using ShooterEngine.GameCore.Game.Common.Characters.Containers.Builders.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace GameCore.Game.Common.Inventory.Weapons.Weapon.Controllers
{
    public class WeaponsContainerBuilder : IWeaponsContainerBuilder
    {
        public void BuildLocalPlayerWeapons(IPlayer player)
        {
            throw new System.NotImplementedException();
        }

        public void BuildRemotePlayerWeapons(IPlayer player)
        {
            throw new System.NotImplementedException();
        }
    }
}
