using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Enums;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Implementations
{
    public class BotFactoryPolygon : IBotFactoryPolygon
    {
        public IBot CreateBot(EBotPolygonType standBot)
        {
            throw new System.NotImplementedException();
        }
    }
}
