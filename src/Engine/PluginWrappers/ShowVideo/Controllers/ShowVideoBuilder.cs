using Engine.PluginWrappers.ShowVideo.Interfaces;
using UnityEngine;

namespace Engine.PluginWrappers.ShowVideo.Controllers
{
    public class ShowVideoBuilder
    {
        /// <summary>The video surface is drawn by the engine; this build has none, so nothing is attached.</summary>
        public void Build(IShowVideo showVideoController, GameObject gameObject)
        {
        }
    }
}
