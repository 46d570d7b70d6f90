namespace ShooterEngine.General.Offerwall.Storage.Interfaces
{
    public interface IOfferwallStorage
    {
        int LastNumberLaunch { get; set; }
        int LastTotalTime { get; set; }

        bool GetOfferShowState(object id);
        void Initialization();
        void Save();
        void SetLastShow(object numberLaunch, object totalTime);
        void SetOfferShowState(object id, bool v);
    }
}
