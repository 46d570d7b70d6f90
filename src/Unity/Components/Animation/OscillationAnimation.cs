using System;

namespace Unity.Components.Animation
{
    public class OscillationAnimation
    {
        internal void Play()
        {
            throw new NotImplementedException();
        }

        internal void Stop()
        {
            throw new NotImplementedException();
        }
    }
}
