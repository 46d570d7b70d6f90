/*
 * Assembles deathmatch bots and hands them to the bot mediator. CreateSpawnDetmatchBot picks a
 * nickname no stored character uses, builds the bot's view with the fixed skin, and arms it with
 * one random weapon plus the ammo named by that weapon's data. It then mounts the weapon on the
 * third-person pivot, registers the bot and, if asked, spawns it. RemoveAllBots removes each
 * registered bot through the mediator.
 */
using System.Linq;
using GameCore.Game.Common.Characters.Enums;
using ShooterEngine.GameCore.Game.Common.Characters.Bots.Interfaces;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Structure.Interfaces;
using ShooterEngine.GameCore.Game.Common.Inventory.Weapons.Weapon.Interfaces;

namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Implementations
{
    /// <summary>Creates deathmatch bots, each with a name nobody in the match has and a random firearm in its hands with its bullets, and takes them all out again.</summary>
    public class BotManager : IBotManager
    {
        public const string DeathmatchBotsSkinName = "Soldier";

        private readonly IBotFactory _botFactory;
        private readonly IBotBuilder _botBuilder;
        private readonly IBotMediator _botMediator;
        private readonly IBotSpawner _botSpawner;
        private readonly IBotNamesProvider _botNamesProvider;
        private readonly ICharactersStorage _charactersStorage;
        private readonly IWeaponDataProvider _weaponDataProvider;
        private readonly IInventoryItemFactory _inventoryItemFactory;

        public BotManager(IBotFactory botFactory, IBotBuilder botBuilder, IBotMediator botMediator, IBotSpawner botSpawner,
            IBotNamesProvider botNamesProvider, ICharactersStorage charactersStorage, IWeaponDataProvider weaponDataProvider,
            IInventoryItemFactory inventoryItemFactory)
        {
            _botFactory = botFactory;
            _botBuilder = botBuilder;
            _botMediator = botMediator;
            _botSpawner = botSpawner;
            _botNamesProvider = botNamesProvider;
            _charactersStorage = charactersStorage;
            _weaponDataProvider = weaponDataProvider;
            _inventoryItemFactory = inventoryItemFactory;
        }

        public void CreateSpawnDetmatchBot(bool spawn)
        {
            // Every stored character's nickname counts as used, players' as well as bots', so a
            // new bot cannot take a player's name while the list still has free ones.
            var name = _botNamesProvider.GetFreeName(_charactersStorage.GetCharacters().Select(character => character.Nickname));
            var bot = _botFactory.CreateBot(name);
            _botBuilder.BuildPolygonBot(bot, DeathmatchBotsSkinName);

            var weaponKey = _weaponDataProvider.GetRandomWeaponKey();
            // The ammo item is chosen by the weapon's bullet name, so the bot carries the bullets
            // that fit the weapon it receives next.
            bot.Inventory.Ammos.Push(_inventoryItemFactory.CreateAmmo(bot, _weaponDataProvider.GetWeaponData(weaponKey).BulletName));
            bot.Inventory.Weapons.Push(_inventoryItemFactory.CreateWeapon(bot, weaponKey));
            // A freshly created bot has an empty inventory, so the first contained weapon is the
            // one just pushed; it must be current before the next line reads CurrentWeapon.
            bot.WeaponsContainer.SetCurrentWeapon(bot.Inventory.Weapons.GetContainsItems().First());
            bot.WeaponsContainer.CurrentWeapon.SetParent(bot.AvatarTransformPoints.GetTransformByKey(ETransformPointKeys.ThirdPersonWeaponPivot.ToString()));

            // With spawn false the bot is registered in the match but not placed on a spawn point.
            _botMediator.AddBot(bot);
            if (spawn)
                _botSpawner.SpawnBot(bot);
        }

        public void RemoveAllBots()
        {
            // Bots is the mediator's live list and RemoveBot edits it, so the loop walks a copy
            // rather than changing the list while enumerating it.
            foreach (var bot in _botMediator.Bots.ToList())
                _botMediator.RemoveBot(bot);
        }
    }
}
