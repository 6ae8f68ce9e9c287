using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a SelectInputPanelViewModel (its BindingContext).
    /// </summary>
    public partial class SelectInputPanelView : ContentView
    {
        public SelectInputPanelView()
        {
            InitializeComponent();
        }
    }
}
