using System;
using Engine.PluginWrappers.ShowVideo.Interfaces;
using UnityEngine;

namespace Engine.PluginWrappers.ShowVideo.Controllers
{
    public class ShowVideoBuilder
    {
        internal void Build(IShowVideo showVideoController, GameObject gameObject)
        {
            throw new NotImplementedException();
        }
    }
}
