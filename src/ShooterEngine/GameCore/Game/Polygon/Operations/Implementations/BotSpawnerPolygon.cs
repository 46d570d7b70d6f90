using System;
using System.Collections.Generic;
using System.Linq;
using Engine.Extensions.Unity.UnityEventMediator.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.Operations.Interfaces;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Controllers;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Polygon.Operations.Implementations
{
    /// <summary>
    /// Places the shooting range's bots and brings each back a few seconds after it falls: a stand
    /// bot on its own stand point (the first configured takes the first point), the area bot on a
    /// random area point, and a way bot at the start of its way. A living way bot walks to the end
    /// of its way and back, over and over.
    /// </summary>
    public class BotSpawnerPolygon : IBotSpawnerPolygon
    {
        public const float RespawnDelay = 3f;

        private readonly ISpawnPointProviderPolygon _spawnPointProvider;
        private readonly IUnityEventMediator _unityEventMediator;
        private readonly Dictionary<IBot, Func<SpawnPointInfo>> _spawnPoints = new Dictionary<IBot, Func<SpawnPointInfo>>();
        private readonly Dictionary<IBot, float> _respawnTimes = new Dictionary<IBot, float>();
        private readonly Dictionary<IBot, KeyValuePair<SpawnPointInfo, SpawnPointInfo>> _ways = new Dictionary<IBot, KeyValuePair<SpawnPointInfo, SpawnPointInfo>>();
        private readonly Dictionary<IBot, Vector3> _wayTargets = new Dictionary<IBot, Vector3>();
        private int _standBotsCount;

        public BotSpawnerPolygon(ISpawnPointProviderPolygon spawnPointProvider, IUnityEventMediator unityEventMediator)
        {
            _spawnPointProvider = spawnPointProvider;
            _unityEventMediator = unityEventMediator;
            _unityEventMediator.OnUpdate += Tick;
        }

        public void ConfigureStandBotRespawn(IBot bot)
        {
            var point = _spawnPointProvider.GetAllStandPoints()[_standBotsCount++];
            Configure(bot, () => point);
        }

        public void ConfigureAreaBotRespawn(IBot bot)
        {
            var points = _spawnPointProvider.GetAllAreaPoints();
            Configure(bot, () => points[UnityEngine.Random.Range(0, points.Count)]);
        }

        public void ConfigureWayBotsGroupRespawn(BotsPolygonWayPointsGroup waysPointsGroup)
        {
            for (var i = 0; i < waysPointsGroup.Bots.Count; i++)
            {
                var way = waysPointsGroup.PointsPairs[i];
                _ways[waysPointsGroup.Bots[i]] = way;
                Configure(waysPointsGroup.Bots[i], () => way.Key);
            }
        }

        public void SpawnStandBot(IBot bot) => Spawn(bot);

        public void SpawnAreaBot(IBot bot) => Spawn(bot);

        public void SpawnWayBotsGroup(BotsPolygonWayPointsGroup waysPointsGroup)
        {
            foreach (var bot in waysPointsGroup.Bots)
                Spawn(bot);
        }

        private void Configure(IBot bot, Func<SpawnPointInfo> spawnPoint)
        {
            _spawnPoints[bot] = spawnPoint;
            bot.Model.OnDie += (hitType, weaponType, killerId, weaponId, assists) => _respawnTimes[bot] = RespawnDelay;
        }

        private void Spawn(IBot bot)
        {
            bot.Spawn(_spawnPoints[bot]());
            if (_ways.TryGetValue(bot, out var way))
                _wayTargets[bot] = way.Value.Position;
        }

        private void Tick(float deltaTime)
        {
            foreach (var bot in _respawnTimes.Keys.ToList())
            {
                _respawnTimes[bot] -= deltaTime;
                if (_respawnTimes[bot] > 0)
                    continue;

                _respawnTimes.Remove(bot);
                Spawn(bot);
            }

            foreach (var way in _ways.Where(way => way.Key.Model.IsLive))
                Walk(way.Key, way.Value);
        }

        /// <summary>One step towards the end of the way it walks to; once there, it turns to the other end.</summary>
        private void Walk(IBot bot, KeyValuePair<SpawnPointInfo, SpawnPointInfo> way)
        {
            var start = bot.Position;
            var target = _wayTargets[bot];
            var avatar = bot.AvatarsContainer.AvatarController;
            avatar.SetRotation(Quaternion.LookRotation(target - start).eulerAngles);
            avatar.InputMoveAxis(new Vector2(0, 1));
            if (Vector3.Distance(start, bot.Position) >= Vector3.Distance(start, target))
                _wayTargets[bot] = target == way.Value.Position ? way.Key.Position : way.Value.Position;
        }
    }
}
