/*
 * The camera modes a switcher can select: airplane, third person, first person.
 */
namespace ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Enums
{
    public enum ECameraControllerType
    {
        AirplaneCamera,
        ThirdPerson,
        FirstPerson
    }
}
