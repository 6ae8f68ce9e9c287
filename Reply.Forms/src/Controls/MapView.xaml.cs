using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a MapViewModel: a plain list of its pins, since the map itself is a stand-in (its BindingContext).
    /// </summary>
    public partial class MapView : ContentView
    {
        public MapView()
        {
            InitializeComponent();
        }
    }
}
