// Namespaces that using directives in src/ name but whose types are not part of this program.
namespace Engine.PluginWrappers.Localization.Controllers { }
namespace GameCore.Game.Common.CameraControllerSwitcher.Controllers.Builders { }
namespace GameCore.Game.Common.Characters.Bots.Implementations { }
namespace GameCore.Game.Common.Characters.Containers.Builders { }
namespace GameCore.Game.Common.Characters.Player.Controller.Factories { }
namespace GameCore.Game.Common.EntitiesBuilders.Builders { }
namespace ShooterEngine.GameCore.Game.Common.BattleArea.Spawn.Interfaces { }
namespace ShooterEngine.GameCore.Game.Common.Characters.Bots.Enums { }
namespace ShooterEngine.GameCore.Game.Common.Enums { }
namespace ShooterEngine.GameCore.Game.Common.PopUpManager.Interfaces { }
namespace ShooterEngine.GameCore.Game.Survival.SpawnPoints.Views { }
namespace ShooterEngine.GameCore.Lobby.CreateOrSelectRoom.Views { }
namespace ShooterEngine.GameCore.Lobby.EntitiesBuilders.Interfaces { }
namespace ShooterEngine.General.Interfaces { }
namespace ShooterEngine.General.SettingsWindow.Controllers { }
namespace ShooterEngine.GameCore.Game.Common.GameMode.Session.Interfaces { }
