using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Enums;
using Engine.LBV.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces
{
    public interface IGameEventsInfoController : ILogic<EGameEventsInfoLogicUnit>
    {
        void LoadGameEventIcons();
    }
}
