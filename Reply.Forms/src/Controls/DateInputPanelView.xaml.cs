using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a DateInputPanelViewModel (its BindingContext).
    /// </summary>
    public partial class DateInputPanelView : ContentView
    {
        public DateInputPanelView()
        {
            InitializeComponent();
        }
    }
}
