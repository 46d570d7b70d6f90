using System;
using Engine.PluginWrappers.ShowVideo.Interfaces;
using ShooterEngine.GameCore.Shared;

namespace Engine.PluginWrappers.ShowVideo.Controllers
{
    public class ShowVideoController : IShowVideo
    {
        public bool IsReady { get => throw new NotImplementedException(); set => throw new NotImplementedException(); }

        public void Initialize(SharedData sharedData)
        {
            throw new NotImplementedException();
        }

        public void Show(Action<object> value)
        {
            throw new NotImplementedException();
        }
    }
}
