using System;

namespace ShooterEngine.GameCore.Game.Common.Characters.Avatars.Views
{
    public class AvatarTransformPoints
    {
        public object gameObject { get; internal set; }

        internal object GetTransformByKey(string v)
        {
            throw new NotImplementedException();
        }
    }
}
