namespace Engine.LBV.Interfaces
{
    /// <summary>The logic side of a logic-binder-view pair.</summary>
    public interface ILogic<T>
    {
        void BinderInitialize(IBinder<T> binder);
    }
}
