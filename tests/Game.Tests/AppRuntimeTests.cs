/*
 * Checks that the app runtime controller keeps a launch count and a total play time that outlive
 * each controller, one controller per simulated launch. The first launch stores its time when a
 * pause reaches it through the Unity event mediator. The second launch reads 2 launches and 300
 * seconds, and once tracking is switched off a third launch changes neither.
 */
using Engine.Extensions.Unity.Interfaces;
using Engine.Extensions.Unity.UnityApi.Controllers;
using ShooterEngine.General.Offerwall.AppRuntime.Controllers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class AppRuntimeTests
    {
        [Fact]
        public void PlayTimeAddsUpAcrossLaunchesAndStopsWhenDisabled()
        {
            // Wipes saved values so the counts start from nothing whatever earlier tests stored.
            PlayerPrefs.DeleteAll();
            var mediator = new GameObject("UnityAPI").AddComponent<UnityAPI>().CreateEventMediator();
            var firstLaunch = new AppRuntimeController();
            firstLaunch.Initialize();
            mediator.Register((IApplicationPauseListener)firstLaunch);
            Time.time = 300.7f;
            MonoBehaviour.RunApplicationPause(true);
            mediator.UnRegister((IApplicationPauseListener)firstLaunch);

            var secondLaunch = new AppRuntimeController();
            secondLaunch.Initialize();
            Assert.Equal(2, secondLaunch.NumberLaunch);
            Assert.Equal(300, secondLaunch.TotalTime);
            // Only whole seconds add up: the first launch's 300.7 counted as 300. The unpause adds
            // nothing, and quitting at 45.7 brings the total to 345.
            Time.time = 45.7f;
            secondLaunch.OnApplicationPause(false);
            Assert.Equal(300, secondLaunch.TotalTime);
            secondLaunch.OnApplicationQuit();
            Assert.Equal(345, secondLaunch.TotalTime);

            // Switched off on the second launch, yet the third launch's fresh controller still
            // neither counts itself nor adds its 1000 seconds.
            secondLaunch.SetEnable(false);
            var thirdLaunch = new AppRuntimeController();
            thirdLaunch.Initialize();
            Time.time = 1000f;
            thirdLaunch.OnApplicationQuit();
            Assert.Equal(2, thirdLaunch.NumberLaunch);
            Assert.Equal(345, thirdLaunch.TotalTime);
            mediator.Dispose();
        }
    }
}
