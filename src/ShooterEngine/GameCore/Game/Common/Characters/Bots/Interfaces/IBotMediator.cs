/*
 * Declares the registry of active bots, with registering and unregistering them in the match.
 */
using System.Collections.Generic;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces
{
    public interface IBotMediator
    {
        IEnumerable<IBot> Bots { get; }

        void AddBot(IBot bot);
        void RemoveBot(IBot bot);
    }
}
