using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a MegaHeaderViewModel (its BindingContext).
    /// </summary>
    public partial class MegaHeaderView : ContentView
    {
        public MegaHeaderView()
        {
            InitializeComponent();
        }
    }
}
