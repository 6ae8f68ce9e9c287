/*
 * Holds a map's centre and pins for binding; as a BaseViewModel it needs the page it sits on.
 * Setting Position or replacing Pins raises PropertyChanged, while adding to Pins is reported by
 * the ObservableCollection itself.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A map centred on Position, showing Pins.
    /// </summary>
    public class MapViewModel : BaseViewModel
    {
        private Position position;
        private ObservableCollection<Pin> pins = new ObservableCollection<Pin>();

        public MapViewModel(Page page) : base(page)
        {
        }

        public Position Position
        {
            get { return position; }
            set
            {
                position = value;
                NotifyPropertyChanged();
            }
        }

        public ObservableCollection<Pin> Pins
        {
            get { return pins; }
            set
            {
                pins = value;
                NotifyPropertyChanged();
            }
        }
    }
}
