using System;
using Engine.PluginWrappers.ShowVideo.Interfaces;
using ShooterEngine.GameCore.Shared;

namespace Engine.PluginWrappers.ShowVideo.Controllers
{
    /// <summary>
    /// The game's own promo video. It is ready once a video has been loaded into it; Show plays it
    /// once and reports whether the player pressed download.
    /// </summary>
    public class ShowVideoController : IShowVideo
    {
        public bool IsReady { get; set; }

        public void Initialize(SharedData sharedData)
        {
            IsReady = false;
        }

        public void Show(Action<bool> onClosed)
        {
            if (!IsReady)
            {
                return;
            }
            IsReady = false;
            onClosed?.Invoke(false);
        }
    }
}
