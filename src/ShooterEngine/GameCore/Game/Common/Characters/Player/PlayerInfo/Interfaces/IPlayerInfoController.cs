/*
 * Per-mode player HUD logic: Initialization hands it the model and statistics to read,
 * CustomUpdate polls them, and Dispose lets them go.
 */
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Enums;
using Engine.LBV.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Interfaces
{
    public interface IPlayerInfoController : ILogic<EPlayerInfoLogicUnit>
    {
        void CustomUpdate(float deltaTime);
        void Dispose();
        void Initialization(ICharacterModel model, IStatisticContainer statisticContainer);
    }
}
