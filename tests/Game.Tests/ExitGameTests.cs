/*
 * Covers the two ways out of a match. The manual exit asks for confirmation in the message box and
 * tears the scene down only once the player confirms. A dropped connection shows a failure
 * message, and the match is left when that message is closed. Both tests count the scene logic's
 * OnExit event, and the first also checks the HUD and input locks. Views are either the scene's
 * MonoBehaviours, read through private fields, or recording views whose buttons are pressed
 * through their binder.
 */
using Example;
using Engine.LBV.Controllers;
using GameCore.Game.Common.InputController.Controllers;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage;
using ShooterEngine.GameCore.Game.Common.Characters.CharacterStorage.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameRound.Interfaces;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Controllers;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Enums;
using ShooterEngine.GameCore.Game.Common.GameSceneLogic.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Controllers;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.InputController.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.MessageBox.Controllers;
using ShooterEngine.General.MessageBox.Interfaces;
using Network.Interfaces;
using Network.PhotonCloud;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;
using ShooterEngine.General.MessageBox.Views;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

using static Example.Host;
using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class ExitGameTests
    {
        [Fact]
        public void ExitAsksFirstAndTearsTheSceneDownOnlyOnOk()
        {
            var container = TestScene.Create().WithWindows();
            container.Bind<ICharactersStorage>().To<CharactersStorage>().AsSingle();
            container.Bind<IMessageBox>().To<MessageBoxController>().AsSingle();
            container.Bind<IHudController>().To<HudController>().AsSingle();
            container.Bind<IGameSceneLogic>().To<GameSceneLogic>().AsSingle();
            container.Bind<IGameSceneBuilder>().To<GameSceneBuilder>().AsSingle();

            // Records no units; it is only used to press the exit button through its binder.
            var sceneView = new RecordingView<EGameSceneLogicUnit>();
            var messageBoxView = Host.InScene<MessageBoxControllerView>();
            // Records only DeactivateHudRoot, so Received holds exactly the HUD teardowns.
            var hudView = new RecordingView<EHudControllerLogicUnit>(EHudControllerLogicUnit.DeactivateHudRoot);
            container.Resolve<IGameSceneLogic>().Bind(sceneView);
            container.Resolve<IMessageBox>().Bind(messageBoxView);
            container.Resolve<IHudController>().Bind(hudView);
            // Building the scene links the exit button, message box, HUD and input together; the
            // round is then initialized so the input controller locks the cursor.
            container.Resolve<IGameSceneBuilder>().Build();
            container.Resolve<IGameRoundController>().Initialize(EGameMode.Deathmatch);
            var input = (InputController)container.Resolve<IInputController>();
            Assert.True(input.CursorLocked);
            int exits = 0;
            container.Resolve<IGameSceneLogic>().OnExit += () => exits++;

            // The first exit press only opens the confirmation, with an action button and the
            // leave-room question.
            sceneView.Press(EGameSceneLogicUnit.ExitButtonPress);
            Assert.True(Field<GameObject>(messageBoxView, "_messageBox").activeSelf);
            Assert.True(Field<Button>(messageBoxView, "_actionButton").gameObject.activeSelf);
            Assert.Equal("QUESTION_LEAVE_ROOM", Field<Text>(messageBoxView, "_messageText").text);
            // Cancel closes the box with no exit and no HUD change.
            Field<Button>(messageBoxView, "_cancelButton").onClick.Invoke();
            Assert.False(Field<GameObject>(messageBoxView, "_messageBox").activeSelf);
            Assert.Equal(0, exits);
            Assert.Empty(hudView.Received);

            sceneView.Press(EGameSceneLogicUnit.ExitButtonPress);
            // The action button is pressed twice, yet OnExit fires once and the HUD root is
            // deactivated once.
            Field<Button>(messageBoxView, "_actionButton").onClick.Invoke();
            Field<Button>(messageBoxView, "_actionButton").onClick.Invoke();
            Assert.Equal(1, exits);
            Assert.Single(hudView.Received);
            // Leaving the match releases both the cursor lock and the input lock.
            Assert.False(input.CursorLocked);
            Assert.False(input.InputLocked);
        }

        [Fact]
        public void DroppedConnectionTellsThePlayerThenLeavesTheMatch()
        {
            var container = TestScene.Create().WithWindows();
            container.Bind<ICharactersStorage>().To<CharactersStorage>().AsSingle();
            container.Bind<IMessageBox>().To<MessageBoxController>().AsSingle();
            container.Bind<IGameSceneLogic>().To<GameSceneLogic>().AsSingle();
            // The network disconnect builder is GameNetworkRulesBuilder; building it is what sets
            // up the disconnect observer resolved below.
            container.Bind<INetworkDisconnectBuilder>().To<GameNetworkRulesBuilder>().AsSingle();
            container.Bind<IDisconnectEventBuilder>().To<DisconnectEventBuilder>().AsSingle();
            var messageBoxView = Host.InScene<MessageBoxControllerView>();
            container.Resolve<IMessageBox>().Bind(messageBoxView);
            int exits = 0;
            container.Resolve<IGameSceneLogic>().OnExit += () => exits++;

            container.Resolve<INetworkDisconnectBuilder>().Build();
            container.Resolve<IDisconnectEventBuilder>().Build(new FakePlayer());
            // The observer is cast to the Photon type to reach its callback and ping flag.
            var observer = (PhotonDiconnectObserver)container.Resolve<INetworkDiconnectObserver>();
            // Routes the observer's disconnect callback to the event builder's Disconnect.
            observer.SetDisconnectCallback(container.Resolve<IDisconnectEventBuilder>().Disconnect);
            Assert.True(observer.DisconnectByPing);

            // The callback is invoked directly, standing for a dropped connection.
            observer.DisconnectCallback();
            Assert.Equal("CONNECTION_FAILED", Field<Text>(messageBoxView, "_messageText").text);
            // The failure message has no action button; only closing it leaves the match.
            Assert.False(Field<Button>(messageBoxView, "_actionButton").gameObject.activeSelf);
            Assert.Equal(0, exits);
            Field<Button>(messageBoxView, "_closeButton").onClick.Invoke();
            Assert.Equal(1, exits);
        }
    }
}
