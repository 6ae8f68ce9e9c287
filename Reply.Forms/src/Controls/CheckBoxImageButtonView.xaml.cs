using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// Shows a CheckBoxImageButtonViewModel (its BindingContext).
    /// </summary>
    public partial class CheckBoxImageButtonView : ContentView
    {
        public CheckBoxImageButtonView()
        {
            InitializeComponent();
        }
    }
}
