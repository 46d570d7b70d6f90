/*
 * Builds a camera controller switcher for an avatar, with an optional airplane controller;
 * Initialize takes the player and Dispose releases what was built.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Survival.Landing.Airplane.Interfaces;
using UnityEngine;

namespace Scripts.ShooterEngine.GameCore.Game.Common.CameraControllerSwitcher.Interfaces.Builders
{
    public interface ICameraControllerSwitcherBuilder
    {
        void BuildCameraControllerSwitcher(IAirplaneController airplaneController, GameObject avatar);
        void BuildCameraControllerSwitcher(GameObject avatar);
        void Dispose();
        void Initialize(IPlayer playerCharacter);
    }
}
