using System.Reflection;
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

using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class LobbyTests
    {
        [Fact]
        public void MainMenuOpensModeSelectWhichStartsADeathmatch()
        {
            PlayerPrefs.DeleteAll();
            var shared = TestScene.Shared();
            MatchTests.RegisterSkinPrefab("Soldier");
            foreach (var weaponName in new[] { "M249", "SCARb", "MGLMK1S", "M82A1", "BenelliM4" })
                RegisterWeaponPrefab(weaponName);
            var storage = InScene<LobbyMonoBehaviourStorage>();
            SceneManager.LoadScene(ESceneType.Lobby.ToString());

            var lobby = new LobbyInfrastructure(new SharedContainer(shared));
            lobby.Initialization();
            var selectMode = storage.SelectModeView;
            Assert.True(Field<GameObject>(storage.MainMenuView, "_window").activeSelf);
            Assert.False(Window(selectMode).activeSelf);
            Assert.False(Field<Button>(selectMode, "_polygonButton").gameObject.activeSelf);

            // Back leads to the main menu, which opens mode select again.
            Field<Button>(storage.MainMenuView, "_selectModeButton").onClick.Invoke();
            BaseField<Button>(selectMode, "_backButton").onClick.Invoke();
            Assert.False(Window(selectMode).activeSelf);
            Field<Button>(storage.MainMenuView, "_selectModeButton").onClick.Invoke();
            Assert.True(Window(selectMode).activeSelf);
            Assert.False(Field<GameObject>(storage.MainMenuView, "_window").activeSelf);

            Field<Button>(selectMode, "_deathmatchButton").onClick.Invoke();
            MonoBehaviour.RunFrame(0.1f);
            Assert.Equal("Game", SceneManager.ActiveScene);
            Assert.Equal(EGameMode.Deathmatch, PhotonRoom.Current.GameMode);
            lobby.Dispose();
            Object.Destroy(storage.gameObject);
        }

        private static GameObject Window(WindowView view) => BaseField<GameObject>(view, "_window");

        /// <summary>Reads a serialized private field that a base view declares.</summary>
        private static T BaseField<T>(WindowView view, string name) =>
            (T)typeof(WindowView).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
    }
}
