/*
 * Contract for stored offerwall state: which offer ids were shown, and the launch count and play
 * time at the last show, saved on request.
 */
namespace ShooterEngine.General.Offerwall.Storage.Interfaces
{
    public interface IOfferwallStorage
    {
        int LastNumberLaunch { get; }
        int LastTotalTime { get; }
        bool GetOfferShowState(int id);
        void Initialization();
        void Save();
        void SetLastShow(int numberLaunch, int totalTime);
        void SetOfferShowState(int id, bool state);
    }
}
