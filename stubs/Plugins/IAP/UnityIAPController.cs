// Stand-in for the Unity IAP SDK wrapper. There is no store here: the products are known, but
// nothing is ever bought, so every product stays unpaid.
using System.Collections.Generic;
using System.Linq;
using Engine.PluginWrappers.IAPs.Interfaces;

namespace PluginWrappers.IAPs.UnityIAP.Controller
{
    public class UnityIAPController : IIAPController
    {
        private readonly IPurchaseController _purchaseController;
        private string[] _skus = new string[0];

        public UnityIAPController(IPurchaseController purchaseController)
        {
            _purchaseController = purchaseController;
        }

        public void Initialize(IEnumerable<string> skus)
        {
            _skus = skus.ToArray();
        }

        public void Dispose()
        {
            _skus = new string[0];
        }
    }
}
