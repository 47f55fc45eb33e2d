// Stand-in for System.Windows.Interactivity.Behavior<T> (Blend SDK): a behaviour attached to one
// element, told when it is attached and when it is detached.
namespace System.Windows.Interactivity
{
    public abstract class Behavior<T> : DependencyObject where T : DependencyObject
    {
        protected T AssociatedObject { get; private set; }

        public void Attach(DependencyObject associatedObject)
        {
            if (associatedObject == AssociatedObject) return;
            if (AssociatedObject != null)
                throw new InvalidOperationException("The behaviour is already attached to another element.");
            AssociatedObject = (T)associatedObject;
            OnAttached();
        }

        public void Detach()
        {
            if (AssociatedObject == null) return;
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
