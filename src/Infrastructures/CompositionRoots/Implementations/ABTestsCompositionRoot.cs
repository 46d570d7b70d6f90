/*
 * Binds IBattleResultsABBehaviour in the given container, choosing the results screen behaviour
 * from a config flag and a persisted player group. With tests disabled the standard behaviour is
 * bound. With them enabled, the group id is read from PlayerPrefs or, on first run, drawn at
 * random, stored and reported to analytics. Group 0 gets the standard behaviour and group 1 the
 * test one.
 */
using Engine.Extensions.ConfigsProvider.Interfaces;
using Infrastructures.CompositionRoots.Interfaces;
using ShooterEngine.GameCore.Game.Common.BattleResults.Controllers;
using ShooterEngine.GameCore.Game.Common.BattleResults.Interfaces;
using ShooterEngine.General.AnalyticsEvents.Enums;
using ShooterEngine.General.AnalyticsEvents.Interfaces;
using ShooterEngine.General.Enums;
using UnityEngine;
using Zenject;

namespace Infrastructures.CompositionRoots.Implementations
{
    public class ABTestsCompositionRoot : IABTestsCompositionRoot
    {
        private const string ABTestsGroupIdKey = "ABTestsGroupId";
        private const int PlayersGroupsCount = 2;
        
        private DiContainer _container;
        
        private IAnalyticsEvents _analyticsEvents;
     
        public void Compose(DiContainer container)
        {
            _container = container;
            
            // Resolved before the branch so ComposeForABTests can report a newly assigned group.
            _analyticsEvents = _container.Resolve<IAnalyticsEvents>();
            
            IConfigsProvider<EConfigProperty> configsProvider = _container.Resolve<IConfigsProvider<EConfigProperty>>();
            bool areABTestsEnabled = configsProvider.GetBooleanValue(EConfigProperty.AreABTestsEnabled);

            if (areABTestsEnabled)
            {
                ComposeForABTests();
            }
            else
            {
                ComposeByDefault();
            }
        }

        private void ComposeForABTests()
        {
            int abTestsGroupId;
            
            if (!PlayerPrefs.HasKey(ABTestsGroupIdKey))
            {
                // Integer Random.Range excludes the maximum, so with two groups the id is 0 or 1
                // with equal odds.
                abTestsGroupId = Random.Range(0, PlayersGroupsCount);
                
                PlayerPrefs.SetInt(ABTestsGroupIdKey, abTestsGroupId);
                
                _analyticsEvents.SendEventABTestStart(
                    EABTestType.BattleResultsCloseButtonTest, abTestsGroupId);
            }
            else
            {
                abTestsGroupId = PlayerPrefs.GetInt(ABTestsGroupIdKey);
            }

            // Only ids 0 and 1 lead to a binding.
            if (abTestsGroupId == 0)
            {
                _container.Bind<IBattleResultsABBehaviour>().To<BattleResultsStandardABBehaviour>().AsSingle();
            }
            else if (abTestsGroupId == 1)
            {
                _container.Bind<IBattleResultsABBehaviour>().To<BattleResultsTestABBehaviour>().AsSingle();
            }
        }
        
        private void ComposeByDefault()
        {
            _container.Bind<IBattleResultsABBehaviour>().To<BattleResultsStandardABBehaviour>().AsSingle();
        }
    }
}
