/*
 * Creates a shooting range bot of the given type, with a numbered name.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces
{
    public interface IBotFactoryPolygon
    {
        IBot CreateBot(EBotPolygonType botType);
    }
}
