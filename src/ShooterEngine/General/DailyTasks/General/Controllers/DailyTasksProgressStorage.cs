/*
 * Initialization loads every task type's value from PlayerPrefs into a dictionary. AddProgress
 * changes only that dictionary. SaveTasks writes the values back to PlayerPrefs without calling
 * PlayerPrefs.Save. The expected order is Initialization, then any number of updates, then
 * SaveTasks.
 */
using System;
using System.Collections.Generic;
using ShooterEngine.General.DailyTasks.General.Enums;
using ShooterEngine.General.DailyTasks.General.Interfaces;
using UnityEngine;

namespace ShooterEngine.General.DailyTasks.General.Controllers
{
    /// <summary>
    /// Progress of the daily tasks, kept in PlayerPrefs. Play tasks count battles; hit-the-top tasks
    /// keep the best place reached.
    /// </summary>
    public class DailyTasksProgressStorage : IDailyTasksProgressStorage
    {
        /// <summary>
        /// Each task's key is this prefix followed by the enum value's name. Renaming an enum value
        /// therefore leaves its stored progress under the old key, and the renamed task starts from
        /// 0.
        /// </summary>
        private const string ProgressPrefsKey = "DailyTasksProgressStorage.";

        private readonly Dictionary<EDailyTasksType, int> _progress = new Dictionary<EDailyTasksType, int>();

        public void Initialization()
        {
            foreach (EDailyTasksType taskType in Enum.GetValues(typeof(EDailyTasksType)))
            {
                _progress[taskType] = PlayerPrefs.GetInt(ProgressPrefsKey + taskType, 0);
            }
        }

        public void AddProgress(EDailyTasksType taskType, int value)
        {
            // A missing key leaves progress at 0, so AddProgress before Initialization starts from
            // zero.
            _progress.TryGetValue(taskType, out var progress);
            if (taskType == EDailyTasksType.HitTheTopInDeatmatch || taskType == EDailyTasksType.HitTheTopInBattleRoyale)
            {
                // Zero means no place yet, so the first value is taken as is. After that the lower
                // place wins: with progress 3, a value of 5 keeps 3 and a value of 1 gives 1.
                _progress[taskType] = progress == 0 ? value : Math.Min(progress, value);
            }
            else
            {
                // Other tasks accumulate: progress 2 plus a value of 1 gives 3.
                _progress[taskType] = progress + value;
            }
        }

        public void SaveTasks()
        {
            foreach (var progress in _progress)
            {
                PlayerPrefs.SetInt(ProgressPrefsKey + progress.Key, progress.Value);
            }
        }
    }
}
