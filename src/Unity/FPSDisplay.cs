using System;

namespace Unity
{
    public class FPSDisplay
    {
        internal void SetState(object v)
        {
            throw new NotImplementedException();
        }
    }
}
