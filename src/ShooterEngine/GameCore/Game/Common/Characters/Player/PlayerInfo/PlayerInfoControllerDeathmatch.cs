/*
 * BinderInitialize must come first, then Initialization, which stores the sources and at once runs
 * CustomUpdate to push the starting values. Later CustomUpdate calls poll hp and kills and raise
 * SetHp or SetKills only when a value has changed.
 */
using Engine.LBV.Interfaces;
using Network.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo
{
    /// <summary>Shows the local player's hp and kill count in a deathmatch, sending each to the view only when it changes.</summary>
    public class PlayerInfoControllerDeathmatch : IPlayerInfoController
    {
        private IBinder<EPlayerInfoLogicUnit> _binder;
        private ICharacterModel _model;
        private IStatisticContainer _statisticContainer;
        /// <summary>
        /// Null until the first push, so the first CustomUpdate after Initialization always sends
        /// both values, whatever they are.
        /// </summary>
        private int? _shownHp;
        private int? _shownKills;

        public void BinderInitialize(IBinder<EPlayerInfoLogicUnit> binder)
        {
            _binder = binder;
        }

        public void Initialization(ICharacterModel model, IStatisticContainer statisticContainer)
        {
            _model = model;
            _statisticContainer = statisticContainer;
            CustomUpdate(0);
        }

        public void CustomUpdate(float deltaTime)
        {
            // Before Initialization or after Dispose nothing is read or sent.
            if (_model == null)
                return;

            // Example: hp 100 is sent once; while it stays 100 nothing is sent; a drop to 80 sends
            // 80 on that frame.
            if (_shownHp != _model.Hp)
            {
                _shownHp = _model.Hp;
                _binder.InvokeEvent(EPlayerInfoLogicUnit.SetHp, _model.Hp);
            }

            if (_shownKills != _statisticContainer.Kills)
            {
                _shownKills = _statisticContainer.Kills;
                _binder.InvokeEvent(EPlayerInfoLogicUnit.SetKills, _statisticContainer.Kills);
            }
        }

        public void Dispose()
        {
            _model = null;
            _statisticContainer = null;
            _binder?.Dispose();
        }
    }
}
