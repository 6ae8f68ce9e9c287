using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a ImageInputPanelViewModel (its BindingContext).
    /// </summary>
    public partial class ImageInputPanelView : ContentView
    {
        public ImageInputPanelView()
        {
            InitializeComponent();
        }
    }
}
