using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a TextInputPanelViewModel (its BindingContext).
    /// </summary>
    public partial class TextInputPanelView : ContentView
    {
        public TextInputPanelView()
        {
            InitializeComponent();
        }
    }
}
