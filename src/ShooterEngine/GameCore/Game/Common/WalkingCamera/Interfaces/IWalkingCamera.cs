using ShooterEngine.GameCore.Game.Common.WalkingCamera.Enums;
using Engine.LBV.Interfaces;
using Engine.Extensions.Unity.Interfaces;
namespace ShooterEngine.GameCore.Game.Common.WalkingCamera.Interfaces
{
    public interface IWalkingCamera : IUpdatable, ILogic<EWalkingCameraLogicUnit>
    {
    }
}
