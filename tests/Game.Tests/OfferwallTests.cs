/*
 * Drives the offerwall feature through its real controllers. Build seeds the app runtime record in
 * PlayerPrefs and wires a Zenject container the way the game scene does. It binds the info and
 * window views, then loads currency, offer data and player settings before it initializes offer
 * storage. Tests then press logic units on recording views or click buttons on scene views. They
 * check the CheckOffersAndShowButton callback, the stored offer state, the recorded launch number
 * and the soft currency saved in PlayerPrefs. Each Build starts from cleared PlayerPrefs, so every
 * call begins from the chosen launch count and total time.
 */
using Example;
using Engine.Extensions.CurrencyStorage.Controllers;
using Engine.Extensions.CurrencyStorage.Interfaces;
using Engine.Extensions.Unity.UnityResourceProviders.Controllers;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using Engine.LBV.Controllers;
using Engine.PluginWrappers.Localization.Interfaces;
using Engine.PluginWrappers.Localization.Controllers;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Controllers;
using ShooterEngine.GameCore.Lobby.IconsDataProvider.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Controllers;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.Offerwall.AppRuntime.Controllers;
using ShooterEngine.General.Offerwall.AppRuntime.Interfaces;
using ShooterEngine.General.Offerwall.Common.Controllers;
using ShooterEngine.General.Offerwall.Common.Enums;
using ShooterEngine.General.Offerwall.Common.Interfaces;
using ShooterEngine.General.Offerwall.Storage.Controllers;
using ShooterEngine.General.Offerwall.Storage.Interfaces;
using ShooterEngine.General.PlayerSettings.Controllers;
using ShooterEngine.General.PlayerSettings.Interfaces;
using UnityEngine;
using Engine.LBV.Interfaces;
using ShooterEngine.General.Offerwall.Common.Views;
using UnityEngine.UI;
using Unity.Components.Animation;
using Xunit;
using Zenject;

using static Example.Host;
using static Game.Tests.TestScene;

namespace Game.Tests
{
    public class OfferwallTests
    {
        /// <summary>
        /// PlayerPrefs key for the app runtime JSON. Build writes it before
        /// AppRuntimeController.Initialize reads it, which is how a test picks how many launches
        /// came before.
        /// </summary>
        private const string AppRuntimeKey = "AppRuntimeController.AppRuntimeData";

        /// <summary>
        /// Game-scene setup with recording views. The window view is built with Show and Close, the
        /// info view with Show, Hide, SetMessage and SetCurrency. Both are returned so a test can
        /// press logic units and inspect what each view received.
        /// </summary>
        private static (IOfferwallController, RecordingView<EOfferwallInfoLogicUnit>, RecordingView<EOfferwallWindowLogicUnit>, IOfferwallStorage) Build(int launchesBefore, int totalTime)
        {
            var window = new RecordingView<EOfferwallWindowLogicUnit>(EOfferwallWindowLogicUnit.Show, EOfferwallWindowLogicUnit.Close);
            var info = new RecordingView<EOfferwallInfoLogicUnit>(EOfferwallInfoLogicUnit.Show, EOfferwallInfoLogicUnit.Hide, EOfferwallInfoLogicUnit.SetMessage, EOfferwallInfoLogicUnit.SetCurrency);
            var (offerwall, storage) = Build(launchesBefore, totalTime, false, info, window);
            return (offerwall, info, window, storage);
        }

        /// <summary>
        /// Shared setup: inLobby chooses the lobby or the game info controller, and the passed
        /// views may be recording views or real scene components.
        /// </summary>
        private static (IOfferwallController, IOfferwallStorage) Build(int launchesBefore, int totalTime, bool inLobby, IView<EOfferwallInfoLogicUnit> info, IView<EOfferwallWindowLogicUnit> window)
        {
            // Clearing first keeps offer states, currency and runtime data written by an earlier
            // test out of this one.
            PlayerPrefs.DeleteAll();
            // The tests expect LastNumberLaunch 3 after seeding 2 launches, and no offer at all
            // after seeding 1.
            PlayerPrefs.SetString(AppRuntimeKey, "{\"NumberLaunch\":" + launchesBefore + ",\"TotalTime\":" + totalTime + ",\"Enable\":true}");
            var appRuntime = new AppRuntimeController();
            // Initialize has to run before the binding below, because the container hands out this
            // exact instance.
            appRuntime.Initialize();

            // Bound as the game scene binds them.
            var container = new DiContainer();
            container.Bind<IUnityResourceProvider>().To<UnityResourceProvider>().AsSingle();
            container.Bind<IAppRuntime>().FromInstance(appRuntime);
            container.Bind<IAnalyticsEvents>().To<AnalyticsEvents>().AsSingle();
            container.Bind<ITranslator>().FromInstance(new I2TranslateController(() => "English", language => { }));
            container.Bind<IIconsDataProvider>().To<IconsDataProvider>().AsSingle();
            // Resolving the resource provider in the middle of binding works because its binding
            // was added above.
            container.Bind<ICurrencyStorage<ECurrencyType>>().FromInstance(new CurrencyStorage<ECurrencyType>(container.Resolve<IUnityResourceProvider>()));
            container.Bind<IOfferwallController>().To<OfferwallController>().AsSingle();
            container.Bind<IOfferwallDataProvider>().To<OfferwallDataProvider>().AsSingle();
            container.Bind<IOfferwallStorage>().To<OfferwallStorage>().AsSingle();
            container.Bind<IOfferwallWindowController>().To<OfferwallWindowController>().AsSingle();
            container.Bind<IPlayerSettingsDataProvider>().To<PlayerSettingsDataProvider>().AsSingle();
            if (inLobby)
                container.Bind<IOfferwallInfoController>().To<OfferwallInfoControllerLobby>().AsSingle();
            else
                container.Bind<IOfferwallInfoController>().To<OfferwallInfoControllerGame>().AsSingle();

            ((OfferwallWindowController)container.Resolve<IOfferwallWindowController>()).Bind(window);
            // Both views are attached before currency, offer data and settings load and before
            // storage initializes.
            container.Resolve<IOfferwallInfoController>().Bind(info);
            container.Resolve<ICurrencyStorage<ECurrencyType>>().Load();
            container.Resolve<IOfferwallDataProvider>().LoadData("Jsons/Offerwall");
            container.Resolve<IPlayerSettingsDataProvider>().Load();
            var storage = container.Resolve<IOfferwallStorage>();
            // Storage is initialized last, once runtime, offer data and settings are in place. It
            // is returned so tests can read and set offer states directly.
            storage.Initialization();
            return (container.Resolve<IOfferwallController>(), storage);
        }

        [Fact]
        public void AcceptedOfferIsRecordedAndNotOfferedAgain()
        {
            // Real scene views are used here, so the test works through their private button,
            // window and text fields rather than through logic units.
            var infoView = Host.InScene<OfferwallInfoGameView>();
            var windowView = Host.InScene<OfferwallWindowView>();
            var (offerwall, storage) = Build(2, 600, false, infoView, windowView);
            var offerButton = Field<Button>(infoView, "_offerwallRewardButton");
            // The button is switched off first, so the later activeSelf check shows that the offer
            // check turned it on.
            offerButton.gameObject.SetActive(false);

            bool? shown = null;
            // Seeded with 2 launches and 600 of total time, offer 1 is available and the callback
            // receives true.
            offerwall.CheckOffersAndShowButton(found => shown = found);
            Assert.True(shown);
            Assert.True(offerButton.gameObject.activeSelf);

            // Clicking the offer button opens the window, whose caption shows the localization key
            // itself.
            offerButton.onClick.Invoke();
            Assert.True(Field<GameObject>(windowView, "_window").activeSelf);
            Assert.Equal("OFFERWALL_WINDOW_CAPTION", Field<Text>(windowView, "_captionText").text);
            // Selecting accepts the offer: the window closes, offer 1 is marked shown, launch 3 is
            // recorded, the button hides and 500 soft currency is saved.
            Field<Button>(windowView, "_selectButton").onClick.Invoke();

            Assert.False(Field<GameObject>(windowView, "_window").activeSelf);
            Assert.True(storage.GetOfferShowState(1));
            Assert.Equal(3, storage.LastNumberLaunch);
            Assert.False(offerButton.gameObject.activeSelf);
            Assert.Equal(500, PlayerPrefs.GetInt("CurrencyStorage.Soft"));

            // With offer 1 marked shown, a new check finds nothing and reports false.
            offerwall.CheckOffersAndShowButton(found => shown = found);
            Assert.False(shown);
        }

        [Fact]
        public void OfferWaitsForEnoughLaunchesAndDeclineKeepsIt()
        {
            // Seeding 1 launch is too few: the check reports false and the info view receives no
            // logic unit at all.
            var (offerwall, info, window, storage) = Build(launchesBefore: 1, totalTime: 600);
            bool? shown = null;
            offerwall.CheckOffersAndShowButton(found => shown = found);
            Assert.False(shown);
            Assert.Empty(info.Received);

            (offerwall, info, window, storage) = Build(launchesBefore: 2, totalTime: 600);
            offerwall.CheckOffersAndShowButton(found => shown = found);
            info.Press(EOfferwallInfoLogicUnit.ButtonOfferPress);
            // Closing the window declines the offer, which leaves offer 1 unshown, so the next
            // check offers it again.
            window.Press(EOfferwallWindowLogicUnit.ButtonClosePress);
            Assert.False(storage.GetOfferShowState(1));
            offerwall.CheckOffersAndShowButton(found => shown = found);
            Assert.True(shown);

            // Once no offer is left, a later check hides the button it showed.
            storage.SetOfferShowState(1, true);
            offerwall.CheckOffersAndShowButton(found => shown = found);
            Assert.False(shown);
            // Received keeps units in order, so its last entry is the Hide sent by the check
            // above.
            Assert.Equal(EOfferwallInfoLogicUnit.Hide, info.Received[^1]);
        }

        [Fact]
        public void WindowOpenedByTheFirstAnswerReportsItsOwnAnswer()
        {
            var offers = new OfferwallDataProvider(new UnityResourceProvider());
            offers.LoadData("Jsons/Offerwall");
            // The window controller is built directly with its own providers, outside any
            // container.
            var controller = new OfferwallWindowController(new IconsDataProvider(), new I2TranslateController(() => "English", language => { }));
            var window = new RecordingView<EOfferwallWindowLogicUnit>();
            controller.Bind(window);

            var answers = new System.Collections.Generic.List<bool>();
            // The first answer opens a second window on the same controller, and only that second
            // callback adds to answers.
            controller.Show(offers.GetOffer(0), first => controller.Show(offers.GetOffer(0), answers.Add));
            // Close answers the first Show, whose callback opens the second window. Select then
            // answers that second window, so answers holds just true and the first callback does
            // not run again.
            window.Press(EOfferwallWindowLogicUnit.ButtonClosePress);
            window.Press(EOfferwallWindowLogicUnit.ButtonSelectPress);
            Assert.Equal(new[] { true }, answers);
        }

        [Fact]
        public void PanelAnimationStopPutsItsScaledElementBack()
        {
            var animation = Host.InScene<OfferwallPanelAnimation>();
            var scaled = Field<Transform>(animation, "transformScale");
            // Two 0.05 s frames after Play move the scaled transform off unit scale. Stop must
            // then put it back to exactly Vector3.one.
            animation.Play();
            MonoBehaviour.RunFrame(0.05f);
            MonoBehaviour.RunFrame(0.05f);
            Assert.NotEqual(Vector3.one, scaled.localScale);
            animation.Stop();
            Assert.Equal(Vector3.one, scaled.localScale);
        }

        [Fact]
        public void LobbyButtonShowsItsLabelAndAnimatesUntilTheOfferIsTaken()
        {
            var infoView = Host.InScene<OfferwallInfoLobbyView>();
            // Deactivated first, so the assertion after the check shows that the lobby controller
            // activated it.
            infoView.gameObject.SetActive(false);
            var window = new RecordingView<EOfferwallWindowLogicUnit>();
            // Lobby variant: inLobby true binds the lobby info controller to this scene view, with
            // a recording window view.
            var (offerwall, storage) = Build(2, 600, true, infoView, window);

            offerwall.CheckOffersAndShowButton(found => { });
            Assert.True(infoView.gameObject.activeSelf);
            Assert.Equal("OFFERWALL_BUTTON", Field<Text>(infoView, "_textOfferButton").text);
            // After two 0.1 s frames, the flashing animation has moved the button's renderer color
            // away from white.
            var flashing = Field<FlashingColorAnimation>(infoView, "flashingAnimation");
            var renderer = Field<CanvasRenderer>(flashing, "_canvasRenderer");
            MonoBehaviour.RunFrame(0.1f);
            MonoBehaviour.RunFrame(0.1f);
            Assert.NotEqual(Color.white, renderer.GetColor());

            // Taking the offer hides the lobby view, returns the renderer color to white and marks
            // offer 1 shown.
            Field<Button>(infoView, "_buttonOffer").onClick.Invoke();
            window.Press(EOfferwallWindowLogicUnit.ButtonSelectPress);
            Assert.False(infoView.gameObject.activeSelf);
            Assert.Equal(Color.white, renderer.GetColor());
            Assert.True(storage.GetOfferShowState(1));
        }
    }
}
