/*
 * Loads the lobby scene, builds the lobby infrastructure over a shared container and drives its
 * views through private button and input-field callbacks. One test walks from the main menu to
 * mode select and back, then starts a deathmatch room and the game scene. The other saves a
 * nickname and then refuses an empty one.
 */
using Engine.Extensions.WindowController.Views;
using General.Enums;
using Infrastructures;
using Infrastructures.MonoBehaviorStorages;
using Network.PhotonCloud;
using ShooterEngine.GameCore.Shared;
using ShooterEngine.General.Enums;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

using static Example.Host;

namespace Game.Tests
{
    public class LobbyTests
    {
        /// <summary>Loads the lobby scene with the host's prefabs and views, and sets it up as the game does.</summary>
        private static (LobbyInfrastructure, LobbyMonoBehaviourStorage, Zenject.DiContainer) StartLobby()
        {
            // Clearing PlayerPrefs keeps a nickname or other setting saved by an earlier test out
            // of this one.
            PlayerPrefs.DeleteAll();
            var shared = TestScene.Shared();
            RegisterPrefabs();
            SceneManager.LoadScene(ESceneType.Lobby.ToString());
            // A zero-length frame lets the loaded scene's objects come up before the storage is
            // looked up.
            MonoBehaviour.RunFrame(0f);
            var storage = InScene<LobbyMonoBehaviourStorage>();

            // Initialization runs only after the scene and its storage exist, because it sets up
            // the views found there.
            var lobby = new LobbyInfrastructure(new SharedContainer(shared));
            lobby.Initialization();
            return (lobby, storage, shared);
        }

        [Fact]
        public void MainMenuOpensModeSelectWhichStartsADeathmatch()
        {
            var (lobby, storage, shared) = StartLobby();
            var selectMode = storage.SelectModeView;
            Assert.True(Field<GameObject>(storage.MainMenuView, "_window").activeSelf);
            Assert.False(Window(selectMode).activeSelf);
            // The polygon entry stays hidden in mode select.
            Assert.False(Field<Button>(selectMode, "_polygonButton").gameObject.activeSelf);

            // Back leads to the main menu, which opens mode select again.
            Field<Button>(storage.MainMenuView, "_selectModeButton").onClick.Invoke();
            // Back hides mode select; the menu button must then reopen it and hide the main menu
            // window.
            Field<Button>(selectMode, "_backButton").onClick.Invoke();
            Assert.False(Window(selectMode).activeSelf);
            Field<Button>(storage.MainMenuView, "_selectModeButton").onClick.Invoke();
            Assert.True(Window(selectMode).activeSelf);
            Assert.False(Field<GameObject>(storage.MainMenuView, "_window").activeSelf);

            Field<Button>(selectMode, "_deathmatchButton").onClick.Invoke();
            // The scene change and the room's game mode are checked only after a frame has run.
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal("Game", SceneManager.ActiveScene);
            Assert.Equal(EGameMode.Deathmatch, PhotonRoom.Current.GameMode);
            lobby.Dispose();
        }

        [Fact]
        public void GeneralSettingsSaveANicknameAndRefuseAnEmptyOne()
        {
            var (lobby, storage, shared) = StartLobby();
            var nickname = Field<InputField>(storage.SettingsGeneralView, "_nicknameInputField");

            nickname.onEndEdit.Invoke("Maverick");
            // The empty entry follows a valid one, so both the saved nickname and the field text
            // must still read the earlier value, while the message text reports the refusal.
            nickname.onEndEdit.Invoke("");
            Assert.Equal(("Maverick", "Maverick"), (shared.Resolve<SharedData>().PlayerNickname, nickname.text));
            Assert.Equal("The nickname is empty", Field<Text>(storage.SettingsGeneralView, "_nicknameMessageText").text);
            lobby.Dispose();
        }

        private static GameObject Window(WindowView view) => Field<GameObject>(view, "_window");
    }
}
