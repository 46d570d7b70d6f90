using System;
using Zenject;

namespace ShooterEngine.GameCore.Shared
{
    public class SharedContainer
    {
        public object Container { get; internal set; }

        internal void Dispose()
        {
            throw new NotImplementedException();
        }

        internal void Inject(DiContainer container)
        {
            throw new NotImplementedException();
        }
    }
}
