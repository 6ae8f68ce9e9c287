using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a ImagePanelViewModel (its BindingContext).
    /// </summary>
    public partial class ImagePanelView : ContentView
    {
        public ImagePanelView()
        {
            InitializeComponent();
        }
    }
}
