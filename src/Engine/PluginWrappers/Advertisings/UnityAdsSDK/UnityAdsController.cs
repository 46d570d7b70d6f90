namespace Engine.PluginWrappers.Advertisings.UnityAdsSDK
{
    public class UnityAdsController
    {
        private string v;

        public UnityAdsController(string v)
        {
            this.v = v;
        }
    }
}
