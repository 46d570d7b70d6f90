using System;
using Engine.PluginWrappers.IAPs.Interfaces;

namespace PluginWrappers.IAPs.UnityIAP.Controller
{
    public class UnityIAPController
    {
        private IPurchaseController purchaseController;

        public UnityIAPController(IPurchaseController purchaseController)
        {
            this.purchaseController = purchaseController;
        }

        internal void Initialize(object v)
        {
            throw new NotImplementedException();
        }
    }
}
