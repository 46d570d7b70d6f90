using ShooterEngine.General.Offerwall.Storage.Interfaces;

namespace ShooterEngine.General.Offerwall.Storage.Controllers
{
    public class OfferwallStorage : IOfferwallStorage
    {
        public int LastNumberLaunch { get => throw new System.NotImplementedException(); set => throw new System.NotImplementedException(); }
        public int LastTotalTime { get => throw new System.NotImplementedException(); set => throw new System.NotImplementedException(); }

        public bool GetOfferShowState(object id)
        {
            throw new System.NotImplementedException();
        }

        public void Initialization()
        {
            throw new System.NotImplementedException();
        }

        public void Save()
        {
            throw new System.NotImplementedException();
        }

        public void SetLastShow(object numberLaunch, object totalTime)
        {
            throw new System.NotImplementedException();
        }

        public void SetOfferShowState(object id, bool v)
        {
            throw new System.NotImplementedException();
        }
    }
}
