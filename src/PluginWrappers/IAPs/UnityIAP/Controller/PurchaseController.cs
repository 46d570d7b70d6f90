/*
 * Implements IPurchaseController with an empty body that declares no members.
 */
using Engine.PluginWrappers.IAPs.Interfaces;

namespace PluginWrappers.IAPs.UnityIAP.Controller
{
	public class PurchaseController : IPurchaseController
	{
	}
}
