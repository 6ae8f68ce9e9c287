using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a ImageButtonViewModel (its BindingContext).
    /// </summary>
    public partial class ImageButtonView : ContentView
    {
        public ImageButtonView()
        {
            InitializeComponent();
        }
    }
}
