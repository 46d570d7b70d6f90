/*
 * Contract for a video that is set up from shared data and reports its closing.
 */
using System;
using ShooterEngine.GameCore.Shared;

namespace Engine.PluginWrappers.ShowVideo.Interfaces
{
    public interface IShowVideo
    {
        bool IsReady { get; set; }

        void Initialize(SharedData sharedData);
        void Show(Action<bool> onClosed);
    }
}
