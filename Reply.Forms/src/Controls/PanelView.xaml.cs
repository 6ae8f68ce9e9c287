using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a PanelViewModel (its BindingContext).
    /// </summary>
    public partial class PanelView : ContentView
    {
        public PanelView()
        {
            InitializeComponent();
        }
    }
}
