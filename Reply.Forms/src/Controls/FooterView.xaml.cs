using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a FooterViewModel (its BindingContext).
    /// </summary>
    public partial class FooterView : ContentView
    {
        public FooterView()
        {
            InitializeComponent();
        }
    }
}
