namespace Engine.LBV.Interfaces
{
    /// <summary>The view side of a logic-binder-view pair.</summary>
    public interface IView<T>
    {
        void BinderInitialize(IBinder<T> binder);
    }
}
