/*
 * Holds the game scene's view references in one MonoBehaviour, so that setup code can reach the
 * HUD, inventory, map, spawn-point providers, results, settings and offerwall views through a
 * single component. Each field is public so Unity serializes it, and each is filled by hand in the
 * inspector. Unity stores these references by field name, so renaming a field drops its scene
 * assignment unless the old name is kept with FormerlySerializedAs. A field left unassigned reads
 * as null at runtime.
 */
using ShooterEngine.GameCore.Game.Common.Characters.Bots.BotManagerUi.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Decals.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Player.HittingScreenDrawable.Views;
using ShooterEngine.GameCore.Game.Common.Characters.Player.PlayerInfo;
using ShooterEngine.GameCore.Game.Common.DamageIndicator.View;
using ShooterEngine.GameCore.Game.Common.GameEventsInfo.Views;
using ShooterEngine.GameCore.Game.Common.GameRound.Views;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Views;
using ShooterEngine.GameCore.Game.Common.HudController.Views;
using ShooterEngine.GameCore.Game.Common.InputController.Views;
using ShooterEngine.GameCore.Game.Common.Inventory.AidKits.Views;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.TakeBackpackWindow.Views;
using ShooterEngine.GameCore.Game.Common.Inventory.InventoryWindow.Views;
using ShooterEngine.GameCore.Game.Common.Map.FullScreen.Views;
using ShooterEngine.GameCore.Game.Common.Map.Radar.View;
using ShooterEngine.GameCore.Game.Common.PlayersTable.Views;
using ShooterEngine.GameCore.Game.Common.BattleResults.Views;
using ShooterEngine.GameCore.Game.Common.SpawnPoints.Views;
using ShooterEngine.GameCore.Game.Common.TabMenu.Views;
using ShooterEngine.GameCore.Game.Polygon.SpawnPoints.Views;
using ShooterEngine.GameCore.Game.Survival.SpawnPoints.Views;
using ShooterEngine.General.MessageBox.Views;
using ShooterEngine.General.ScreenFade.Views;
using ShooterEngine.GameCore.Game.Common.KillCamera.View;
using ShooterEngine.GameCore.Game.Survival.DeathArea.Views;
using ShooterEngine.General.SettingsWindow.Views;
using ShooterEngine.General.Offerwall.Common.Views;
using UnityEngine;

namespace Infrastructures.MonoBehaviorStorages
{
	/// <summary>
	/// Of the three storages in this folder, this one has by far the most fields.
	/// </summary>
	public class GameMonoBehaviorStorage 
		: MonoBehaviour
	{
		public InputControllerView InputControllerView;
		public GameSceneLogicView GameSceneLogicView;
		public PlayerInfoView PlayerInfoView;
		public PlayersTableControllerView PlayersTableControllerView;
		public DecalControllerView DecalControllerView;
		public GameEventsInfoView GameEventsInfoView;
		public ScreenFadeView ScreenFadeView;
		public HudControllerView HudControllerView;
		public HittingScreenControllerView HittingScreenControllerView;
		public MessageBoxControllerView MessageBoxControllerView;
		/// <summary>
		/// The field name differs from its type name, and the scene wiring depends on this field
		/// name, not the type name.
		/// </summary>
		public GameRoundView GameRoundTimerView;
		/// <summary>
		/// Like the field above, it holds a landing-area round view under a name ending in
		/// TimerView.
		/// </summary>
		public GameRoundLandingAreaView GameRoundLandingAreaTimerView;
		public BotManagerUiView BotManagerUiView;
		public TabMenuControllerView TabMenuControllerView;
		public BattleResultsView BattleResultsView;
		public BattleResultsPersonView BattleResultsPersonView;
		public InventoryWindowView InventoryWindowView;
		public TakeBackpackWindowView TakeBackpackWindowView;
		/// <summary>
		/// There is one spawn-point provider for each kind of placement: player, landing area, drop
		/// items, airplane, polygon, walking camera and barrels. The polygon provider comes from
		/// the Polygon namespace, and the player, landing-area, drop-item and airplane providers
		/// come from the Survival or Common namespaces.
		/// </summary>
		public SpawnPointProviderPlayerView SpawnPointProviderPlayerView;
		public SpawnPointProviderLandingAreaView SpawnPointProviderLandingAreaView;
		public SpawnPointProviderDropItemView SpawnPointProviderDropItemView;
		public SpawnPointProviderAirplaneView SpawnPointProviderAirplaneView;
		public SpawnPointProviderPolygonView SpawnPointProviderPolygonView;
		public SpawnPointProviderWalkingCameraView SpawnPointProviderWalkingCameraView;
		public SpawnPointProviderBarrelsView SpawnPointProviderBarrelsView;
		/// <summary>
		/// This and the next field are plain Transforms, not views. They mark two opposite map
		/// corners by name.
		/// </summary>
		public Transform MapPointNorthEast;
		public Transform MapPointSouthWest;
		public DeathAreaView DeathAreaView;
		public RadarView RadarView;
		public FullScreenMapView FullScreenMapView;
		public KillCameraView KillCameraView;
		public DamageIndicatorView DamageIndicatorView;
		/// <summary>
		/// The lobby storage holds the same general and controls settings views, but the lobby
		/// scene assigns them separately.
		/// </summary>
		public SettingsGeneralView SettingsGeneralView;
		public SettingsControlsView SettingsControlsView;
		public AidKitsView AidKitsView;
		/// <summary>
		/// This is a plain Transform given as a parent rather than a view.
		/// </summary>
		public Transform WeaponSelectorParent;
		public OfferwallWindowView OfferwallWindowView;
		public OfferwallInfoGameView OfferwallInfoGameView;
	}
}
