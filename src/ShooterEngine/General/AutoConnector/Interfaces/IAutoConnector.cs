/*
 * Contract: connect to the best of some cloud regions, then run an action.
 */
using System;

namespace ShooterEngine.General.AutoConnector.Interfaces
{
    public interface IAutoConnector
    {
        void ConnectToBestServer(CloudRegionCode[] cloudRegionCodes, Action value);
    }
}
