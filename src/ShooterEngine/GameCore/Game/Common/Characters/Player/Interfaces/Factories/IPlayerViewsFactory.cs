/*
 * Makes the local player's view object from a skin name.
 */
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces.Factories
{
    public interface IPlayerViewsFactory
    {
        GameObject CreateLocalViewNetwork(string skinName);
    }
}
