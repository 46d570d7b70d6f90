/*
 * Counts the bots created of each type, so names stay distinct within a type, and passes creation
 * on to the general bot factory.
 */
using System.Collections.Generic;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Implementations
{
    /// <summary>Creates shooting range bots named after their kind and count, such as "StandBot 2".</summary>
    public class BotFactoryPolygon : IBotFactoryPolygon
    {
        private readonly IBotFactory _botFactory;
        private readonly Dictionary<EBotPolygonType, int> _created = new Dictionary<EBotPolygonType, int>();

        public BotFactoryPolygon(IBotFactory botFactory)
        {
            _botFactory = botFactory;
        }

        public IBot CreateBot(EBotPolygonType botType)
        {
            // TryGetValue leaves count at 0 for a type not seen before, so the first bot of a type
            // gets 1: two StandBot calls yield "StandBot 1" and then "StandBot 2".
            _created.TryGetValue(botType, out var count);
            _created[botType] = ++count;
            return _botFactory.CreateBot($"{botType} {count}");
        }
    }
}
