using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Base of the control view models: their properties may change after the view is bound.
    /// </summary>
    public abstract class ControlViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
