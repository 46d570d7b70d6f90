using System;
using Engine.Extensions.Unity.UnityResourceProviders.Interfaces;
using LitJson;
using ShooterEngine.General.DailyTasks.General.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.DailyTasks.General.Controllers
{
    /// <summary>Loads the daily tasks table: the progress each task type needs. Nothing in the game reads an entry yet.</summary>
    public class DailyTasksDataProvider : IDailyTasksDataProvider
    {
        private readonly IUnityResourceProvider _resourceProvider;

        public DailyTasksDataProvider(IUnityResourceProvider resourceProvider)
        {
            _resourceProvider = resourceProvider;
        }

        public JsonData Data { get; private set; }

        public void LoadData(string assetPath)
        {
            TextAsset textAsset = _resourceProvider.LoadAsset<TextAsset>(assetPath);

            if (textAsset == null)
                throw new Exception($"Error. Json: {assetPath} - not found in resources.");

            Data = JsonMapper.ToObject(textAsset.text);
        }
    }
}
