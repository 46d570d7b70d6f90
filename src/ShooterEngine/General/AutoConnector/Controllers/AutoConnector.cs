using System;
using ShooterEngine.General.AutoConnector.Interfaces;

namespace ShooterEngine.General.AutoConnector.Controllers
{
    public class AutoConnector : IAutoConnector
    {
        public void ConnectToBestServer(CloudRegionCode[] cloudRegionCodes, Action value)
        {
            throw new NotImplementedException();
        }
    }
}
