using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a ImageButtonWithArrowViewModel (its BindingContext).
    /// </summary>
    public partial class ImageButtonWithArrowView : ContentView
    {
        public ImageButtonWithArrowView()
        {
            InitializeComponent();
        }
    }
}
