using System.Collections.Generic;
using Engine.LBV.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Data;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Enums;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;
using UnityEngine;

namespace ShooterEngine.GameCore.Game.Common.GameEventsInfo.Controllers
{
    /// <summary>The game events feed: the newest kills of the match, each with the killer, the icon of the weapon and the victim.</summary>
    public class GameEventsInfoController : IGameEventsInfoController
    {
        public const int MaxEvents = 4;
        private const string IconsPath = "GameEventIcons/";

        private readonly IWeaponDataProvider _weaponDataProvider;
        private readonly Dictionary<int, Sprite> _weaponIcons = new Dictionary<int, Sprite>();
        private readonly List<GameEventInfo> _events = new List<GameEventInfo>();
        private IBinder<EGameEventsInfoLogicUnit> _binder;

        public GameEventsInfoController(IWeaponDataProvider weaponDataProvider)
        {
            _weaponDataProvider = weaponDataProvider;
        }

        public void BinderInitialize(IBinder<EGameEventsInfoLogicUnit> binder)
        {
            _binder = binder;
        }

        /// <summary>Loads each weapon's icon by the weapon's key, so the weapons table must be loaded first.</summary>
        public void LoadGameEventIcons()
        {
            foreach (var weapon in _weaponDataProvider.GetAllWeaponData())
                _weaponIcons[weapon.Id] = Resources.Load<Sprite>(IconsPath + weapon.Key);
        }

        /// <summary>Adds a kill at the end of the feed and drops the oldest past MaxEvents. A death with no killer, or by the victim's own hand, names only the victim.</summary>
        public void ShowKill(ICharacter killer, ICharacter victim, int weaponId)
        {
            _weaponIcons.TryGetValue(weaponId, out var icon);
            _events.Add(new GameEventInfo
            {
                KillerName = killer != null && killer != victim ? killer.Nickname : "",
                WeaponIcon = icon,
                VictimName = victim.Nickname
            });
            if (_events.Count > MaxEvents)
                _events.RemoveAt(0);

            _binder.InvokeEvent(EGameEventsInfoLogicUnit.SetEvents, _events.ToArray());
        }
    }
}
