/*
 * Builds the HUD for a fake player and checks which elements it hides, disables or rejects, read
 * through the view's private CanvasGroup and GameObject fields.
 */
using Example;
using System;
using Engine.LBV.Controllers;
using ShooterEngine.GameCore.Game.Common.HudController.Controllers;
using ShooterEngine.GameCore.Game.Common.HudController.Enums;
using ShooterEngine.GameCore.Game.Common.HudController.Interfaces;
using ShooterEngine.GameCore.Game.Common.HudController.Views;
using UnityEngine;
using Xunit;

using static Example.Host;
using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class HudTests
    {
        [Fact]
        public void ReleaseHudHidesDebugElementsAndSwitchesWeaponButtons()
        {
            var container = TestScene.Create();
            container.Bind<IHudController>().To<HudController>().AsSingle();
            container.Bind<IHudControllerBuilder>().To<HudControllerBuilder>().AsSingle();
            var view = Host.InScene<HudControllerView>();
            var hud = container.Resolve<IHudController>();
            hud.Bind(view);
            container.Resolve<IHudControllerBuilder>().Build(new FakePlayer());

            // The players table button stays invisible even after ShowAllElements, so showing
            // everything does not include it.
            var playersTable = Field<CanvasGroup>(view, "_playersTableButton");
            Assert.Equal(0f, playersTable.alpha);
            hud.ShowAllElements();
            Assert.Equal(0f, playersTable.alpha);

            // Turning weapon buttons off blocks shooting and reloading, while movement buttons
            // such as jump keep working.
            hud.SetWeaponButtonsState(false);
            Assert.False(Field<CanvasGroup>(view, "_shotButton").interactable);
            Assert.False(Field<CanvasGroup>(view, "_reloadButton").blocksRaycasts);
            Assert.True(Field<CanvasGroup>(view, "_jumpButton").interactable);

            hud.DeactivateHudRoot();
            Assert.False(Field<GameObject>(view, "_hudParent").activeSelf);
            // After the root is deactivated, changing an element's state throws a plain Exception.
            Assert.Throws<Exception>(() => hud.SetElementState(EHudControllerElement.PlayersTableServiceButtons, true));
        }
    }
}
