using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a TileViewModel (its BindingContext).
    /// </summary>
    public partial class TileView : ContentView
    {
        public TileView()
        {
            InitializeComponent();
        }
    }
}
