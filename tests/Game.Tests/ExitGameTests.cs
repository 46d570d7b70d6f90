using Engine.Extensions.WindowFSM.Interfaces;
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
using ShooterEngine.General.MessageBox.Enums;
using ShooterEngine.General.MessageBox.Interfaces;
using Network.Interfaces;
using Network.PhotonCloud;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Builders;
using ShooterEngine.GameCore.Game.Common.EntitiesBuilders.Interfaces;
using ShooterEngine.General.MessageBox.Data;
using Xunit;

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

            var sceneView = new RecordingView<EGameSceneLogicUnit>();
            var messageBoxView = new RecordingView<EMessageBoxLogicUnit>(EMessageBoxLogicUnit.Show, EMessageBoxLogicUnit.SetActionButtonState);
            var hudView = new RecordingView<EHudControllerLogicUnit>(EHudControllerLogicUnit.DeactivateHudRoot);
            container.Resolve<IGameSceneLogic>().Bind(sceneView);
            container.Resolve<IMessageBox>().Bind(messageBoxView);
            container.Resolve<IHudController>().Bind(hudView);
            container.Resolve<IGameSceneBuilder>().Build();
            container.Resolve<IGameRoundController>().Initialize(EGameMode.Deathmatch);
            var input = (InputController)container.Resolve<IInputController>();
            Assert.True(input.CursorLocked);
            int exits = 0;
            container.Resolve<IGameSceneLogic>().OnExit += () => exits++;

            sceneView.Press(EGameSceneLogicUnit.ExitButtonPress);
            Assert.Contains(EMessageBoxLogicUnit.Show, messageBoxView.Received);
            Assert.Equal(true, messageBoxView.Values[messageBoxView.Received.IndexOf(EMessageBoxLogicUnit.SetActionButtonState)]);
            messageBoxView.Press(EMessageBoxLogicUnit.CancelButtonPressed);
            Assert.Equal(0, exits);
            Assert.Empty(hudView.Received);

            sceneView.Press(EGameSceneLogicUnit.ExitButtonPress);
            messageBoxView.Press(EMessageBoxLogicUnit.ActionButtonPressed);
            messageBoxView.Press(EMessageBoxLogicUnit.ActionButtonPressed);
            Assert.Equal(1, exits);
            Assert.Single(hudView.Received);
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
            container.Bind<INetworkDisconnectBuilder>().To<GameNetworkRulesBuilder>().AsSingle();
            container.Bind<IDisconnectEventBuilder>().To<DisconnectEventBuilder>().AsSingle();
            var messageBoxView = new RecordingView<EMessageBoxLogicUnit>(EMessageBoxLogicUnit.Show, EMessageBoxLogicUnit.SetMessageData);
            container.Resolve<IMessageBox>().Bind(messageBoxView);
            int exits = 0;
            container.Resolve<IGameSceneLogic>().OnExit += () => exits++;

            container.Resolve<INetworkDisconnectBuilder>().Build();
            container.Resolve<IDisconnectEventBuilder>().Build(new FakePlayer());
            var observer = (PhotonDiconnectObserver)container.Resolve<INetworkDiconnectObserver>();
            observer.SetDisconnectCallback(container.Resolve<IDisconnectEventBuilder>().Disconnect);
            Assert.True(observer.DisconnectByPing);

            observer.DisconnectCallback();
            Assert.Equal("CONNECTION_FAILED", ((MessageBoxInfo)messageBoxView.Values[0]).Message);
            Assert.Equal(0, exits);
            messageBoxView.Press(EMessageBoxLogicUnit.CancelButtonPressed);
            Assert.Equal(1, exits);
        }
    }
}
