using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.Interfaces;

namespace ShooterEngine.GameCore.Game.Deathmatch.StartItems
{
    public class DeathmatchStartItems : IGameStartItems
    {
        public void Award(IPlayer localPlayer)
        {
            throw new System.NotImplementedException();
        }
    }
}
