using System.ComponentModel;

namespace ColorCounter.BaseClasses {
    /// <summary>
    /// Base class for objects that notify bindings when a property changes.
    /// </summary>
    public class NotifyPropertyBase : INotifyPropertyChanged {
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
