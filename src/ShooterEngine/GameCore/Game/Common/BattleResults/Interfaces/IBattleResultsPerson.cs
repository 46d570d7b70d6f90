using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces
{
    public interface IBattleResultsPerson
    {
        void Close();
        void Initialize(IPlayer localPlayer);
        void Show();
    }
}
