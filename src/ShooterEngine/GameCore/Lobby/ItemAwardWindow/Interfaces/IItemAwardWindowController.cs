/*
 * Item award window logic: a binder logic keyed by its units, and disposable.
 */
using System;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Lobby.ItemAwardWindow.Enums;

namespace ShooterEngine.GameCore.Lobby.ItemAwardWindow.Interfaces
{
    public interface IItemAwardWindowController : ILogic<EItemAwardWindowLogicUnity>, IDisposable
    {
    }
}
