using System;
using ShooterEngine.GameCore.Game.Common.Characters.Player.Interfaces;
using ShooterEngine.GameCore.Game.Common.RankCalculator.Interfaces;
using ShooterEngine.GameCore.Game.DangerCalculator.Interfaces;
using ShooterEngine.GameCore.Shared;

namespace ShooterEngine.GameCore.Game.DangerCalculator.Implementations
{
    /// <summary>
    /// Works out how dangerous the local player is after a survival match. The internal rating
    /// grows with kills and a top-three place and shrinks with a lower place, never below zero; the
    /// rating shown to players is a tenth of it.
    /// </summary>
    public class DangerCalculator : IDangerCalculator
    {
        public const int PointsPerKill = 2;
        public const int TopPlaces = 3;
        public const int PublicDivider = 10;

        private readonly IRankCalculator _rankCalculator;
        private readonly SharedData _sharedData;
        private IPlayer _localPlayer;

        public DangerCalculator(IRankCalculator rankCalculator, SharedData sharedData)
        {
            _rankCalculator = rankCalculator;
            _sharedData = sharedData;
        }

        public void Initialize(IPlayer localPlayer)
        {
            _localPlayer = localPlayer;
        }

        public int GetInternalDanger()
        {
            var rankPoints = TopPlaces + 1 - _rankCalculator.CalculateRank();
            return Math.Max(0, _sharedData.PlayerDangerInternal + _localPlayer.StatisticContainer.Kills * PointsPerKill + rankPoints);
        }

        public int GetPublicDanger()
        {
            return GetInternalDanger() / PublicDivider;
        }

        public void Dispose()
        {
            _localPlayer = null;
        }
    }
}
