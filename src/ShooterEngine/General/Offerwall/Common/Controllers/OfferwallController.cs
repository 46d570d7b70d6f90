/*
 * Coordinates the offer flow. It reads the player settings, picks the first eligible offer, and
 * asks the info controller to show the button. When that button is pressed, it opens the
 * confirmation window and handles the answer. On acceptance it opens the store page, awards soft
 * currency, records the offer as taken along with the launch count and play time at that moment,
 * and hides the button. Analytics is sent once per process when an offer is first found, and again
 * on every window answer.
 */
using System;
using Engine.Extensions.CurrencyStorage.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.Enums;
using ShooterEngine.General.Offerwall.AppRuntime.Interfaces;
using ShooterEngine.General.Offerwall.Common.Interfaces;
using ShooterEngine.General.Offerwall.Storage.Data;
using ShooterEngine.General.Offerwall.Storage.Interfaces;
using ShooterEngine.General.PlayerSettings;
using ShooterEngine.General.PlayerSettings.Data;
using ShooterEngine.General.PlayerSettings.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.Offerwall.Common.Controllers
{
    public class OfferwallController : IOfferwallController
    {
        /// <summary>
        /// Android market URI prefix; the offer's Android package name is appended to form the
        /// store link.
        /// </summary>
        private const string AppStoreURL = "market://details?id=";
        
        /// <summary>
        /// Static, so it is shared by all instances: the show analytics event is sent at most once
        /// per process, however many times offers are checked.
        /// </summary>
        private static bool sendEventAnaliticsOfferwallShow;
        
        private readonly IAppRuntime _appRuntimeController;
        private readonly IOfferwallWindowController _offerwallWindowController;
        private readonly IPlayerSettingsDataProvider _playerSettingsDataProvider;
        private readonly IOfferwallInfoController _offerwallInfoController;
        private readonly ICurrencyStorage<ECurrencyType> _currencyStorage;
        private readonly IAnalyticsEvents _analyticsEvents;
        private readonly IOfferwallDataProvider _offerwallDataProvider;
        private readonly IOfferwallStorage _offerwallStorage;

        /// <summary>
        /// The offer picked by the last CheckOffers call, used later by ButtonOfferPress.
        /// </summary>
        private OfferItemData _currentOfferItem;
        private Action<bool> _onGetPlayerSettingsCallback;

        public OfferwallController(IOfferwallWindowController offerwallWindowController,
            ICurrencyStorage<ECurrencyType> currencyStorage,
            IAppRuntime appRuntimeController,
            IOfferwallDataProvider offerwallDataProvider,
            IOfferwallStorage offerwallStorage,
            IPlayerSettingsDataProvider playerSettingsDataProvider,
            IAnalyticsEvents analyticsEvents, IOfferwallInfoController offerwallInfoController)
        {
            _offerwallWindowController = offerwallWindowController;
            _currencyStorage = currencyStorage;
            _appRuntimeController = appRuntimeController;
            _offerwallDataProvider = offerwallDataProvider;
            _offerwallStorage = offerwallStorage;
            _playerSettingsDataProvider = playerSettingsDataProvider;
            _analyticsEvents = analyticsEvents;
            _offerwallInfoController = offerwallInfoController;

            // The info controller's button press is wired here, so every press runs
            // ButtonOfferPress.
            _offerwallInfoController.SetOnOfferwallButtonPress(ButtonOfferPress);
        }

        public void CheckOffersAndShowButton(Action<bool> onGetPlayerSettingsCallback)
        {
            // The callback is kept until the asynchronous player-settings request answers. A
            // second call before then replaces the first callback.
            _onGetPlayerSettingsCallback = onGetPlayerSettingsCallback;
            _playerSettingsDataProvider.GetPlayerSettings((playerSettings) => { CheckOffers(playerSettings); });
        }

        private void CheckOffers(PlayerSettingsData playerSettings)
        {
            // The player's own package name is passed in so the game never offers itself.
            var previousOfferItem = _currentOfferItem;
            _currentOfferItem = GetFreeOffer(playerSettings.PackageName);

            if (_currentOfferItem != null)
            {
                if (!sendEventAnaliticsOfferwallShow)
                {
                    _analyticsEvents.SendEventOfferwallShow(_appRuntimeController.NumberLaunch,
                        _appRuntimeController.TotalTime);
                    sendEventAnaliticsOfferwallShow = true;
                }

                _offerwallInfoController.ShowButton(_currentOfferItem);
                // The caller learns whether a button was shown: true when an offer was found,
                // false otherwise.
                _onGetPlayerSettingsCallback?.Invoke(true);
            }
            else
            {
                // A button shown by an earlier check has no offer behind it any more.
                if (previousOfferItem != null)
                {
                    _offerwallInfoController.SetIsShowOfferwall(false);
                    _offerwallInfoController.HideButton();
                }
                _onGetPlayerSettingsCallback?.Invoke(false);
            }

            // Cleared so each callback is invoked at most once.
            _onGetPlayerSettingsCallback = null;
        }

        /// <summary>
        /// Returns the first offer, in provider order, that is not this app, has not been taken,
        /// and whose thresholds are met since the last accepted offer. It returns null when
        /// tracking is disabled or nothing qualifies.
        /// </summary>
        private OfferItemData GetFreeOffer(string packageName)
        {
            if (_appRuntimeController.Enable)
            {
                for (int i = 0; i < _offerwallDataProvider.OffersCount; i++)
                {
                    var offerItem = _offerwallDataProvider.GetOffer(i);

                    if (offerItem.PackageName == packageName)
                        continue;

                    if (_offerwallStorage.GetOfferShowState(offerItem.Id))
                        continue;

                    // Thresholds count from the last accepted offer. For example, with 12 launches
                    // now and 8 at the last acceptance, the difference is 4, which passes a
                    // MinNumberLaunch of 3. Play time is compared the same way, in whole seconds.
                    if (_appRuntimeController.NumberLaunch - _offerwallStorage.LastNumberLaunch >= offerItem.MinNumberLaunch &&
                        _appRuntimeController.TotalTime - _offerwallStorage.LastTotalTime >= offerItem.MinTotalTime)
                    {
                        return offerItem;
                    }
                }
            }

            return null;
        }

        private void ButtonOfferPress()
        {
            // A true result means the player confirmed; false means the window was closed or
            // cancelled.
            _offerwallWindowController.Show(_currentOfferItem, result =>
            {
                if (result == true)
                {
                    Application.OpenURL(AppStoreURL + _currentOfferItem.PackageNameAndroid);
                    _currencyStorage.AddCurrency(ECurrencyType.Soft, _currentOfferItem.Prize);

                    // Marking the offer as shown excludes it from later GetFreeOffer calls.
                    // SetLastShow restarts both threshold counters from the current values.
                    _offerwallStorage.SetOfferShowState(_currentOfferItem.Id, true);
                    _offerwallStorage.SetLastShow(_appRuntimeController.NumberLaunch, _appRuntimeController.TotalTime);
                    _offerwallStorage.Save();
                    // Resetting the flag before hiding lets a later ShowButton display the button
                    // again.
                    _offerwallInfoController.SetIsShowOfferwall(false);
                    _offerwallInfoController.HideButton();
                }

                // Sent for both answers, with the result included.
                _analyticsEvents.SendEventOfferwallClick(result,_appRuntimeController.NumberLaunch,
                    _appRuntimeController.TotalTime);
            });
        }
    }
}
